/*
 * Carries the optional criteria and paging settings for a client report definition search to
 * GetClientReportDefinitionSearchSelectionFactory, which sends each one as a stored-procedure
 * parameter.
 */
namespace BraveNor.LIMS.DAL.DataAccess
{
    internal class GetClientReportDefinitionSearchIdentity
    {
        /// <summary>
        /// Every argument is copied as given; null criteria stay null and are still passed on to
        /// the command.
        /// </summary>
        public GetClientReportDefinitionSearchIdentity(int? clientReportDefinitionID, int? clientID, int? reportType, int? locationID, bool? active, int? currentPage, int? pageSize, string sortBy)
        {
            this.ClientReportDefinitionID = clientReportDefinitionID;
            this.ClientID = clientID;
            this.ReportType = reportType;
            this.LocationID = locationID;
            this.Active = active;
            this.CurrentPage = currentPage;
            this.PageSize = pageSize;
            this.SortBy = sortBy;
        }

        public int? ClientReportDefinitionID { get; set; }
        public int? ClientID { get; set; }
        public int? ReportType { get; set; }
        public int? LocationID { get; set; }
        public bool? Active { get; set; }
        public int? CurrentPage { get; set; }
        public int? PageSize { get; set; }
        public string SortBy { get; set; }
    }
}
