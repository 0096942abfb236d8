/*
 * Carries the nine optional search criteria from SiteRepository.GetSiteSearch to
 * GetSiteSearchSelectionFactory. That factory copies each property into a stored-procedure
 * parameter of the same name.
 */
namespace BraveNor.LIMS.DAL.DataAccess
{
    class GetSiteSearchIdentity
    {
        /// <summary>
        /// Stores the arguments unchanged, including nulls. No range or paging check is made here.
        /// </summary>
        public GetSiteSearchIdentity(bool? active, int? locationID, int? clientID, string clientName, int? clientZigNo, int? currentPage, int? pageSize, string siteName, string sortBy)
        {
            this.Active = active;
            this.LocationID = locationID;
            this.ClientID = clientID;
            this.ClientName = clientName;
            this.ClientZigNo = clientZigNo;
            this.CurrentPage = currentPage;
            this.PageSize = pageSize;
            this.SiteName = siteName;
            this.SortBy = sortBy;
        }
        public bool? Active { get; set; }
        public int? LocationID { get; set; }
        public int? ClientID { get; set; }
        public string ClientName { get; set; }
        public int? ClientZigNo { get; set; }
        /// <summary>
        /// No paging arithmetic happens on this side; CurrentPage and PageSize go straight into the
        /// command as given.
        /// </summary>
        public int? CurrentPage { get; set; }
        public int? PageSize { get; set; }
        public string SiteName { get; set; }
        public string SortBy { get; set; }
    }
}
