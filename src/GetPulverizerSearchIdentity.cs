/*
 * Carries the optional search filters, page position and sort order for a pulverizer search. The
 * repository builds it, and the search selection factory copies each property into a stored
 * procedure parameter.
 */
namespace BraveNor.LIMS.DAL.DataAccess
{
    internal class GetPulverizerSearchIdentity
    {
        /// <summary>
        /// Every argument, null included, is stored as given; nothing is checked or defaulted here.
        /// </summary>
        public GetPulverizerSearchIdentity(bool? active, int? locationID, string pulverizerName, string pulverizerDescription, int? currentPage, int? pageSize, string sortBy)
        {
            Active = active;
            LocationID = locationID;
            PulverizerName = pulverizerName;
            PulverizerDescription = pulverizerDescription;
            CurrentPage = currentPage;
            PageSize = pageSize;
            SortBy = sortBy;
        }


        public bool? Active { get; set; }
        public int? LocationID { get; set; }
        public string PulverizerName { get; set; }
        public string PulverizerDescription { get; set; }
        public int? CurrentPage { get; set; }
        public int? PageSize { get; set; }
        public string SortBy { get; set; }
    }
}
