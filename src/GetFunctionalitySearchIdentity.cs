/*
 * Holds the eight search inputs passed from GetFunctionalitySearch to its selection factory, which
 * copies each property into a stored procedure parameter. A null in any nullable or string
 * property is carried through unchanged.
 */
namespace BraveNor.LIMS.DAL.DataAccess
{
    /// <summary>
    /// identity class for GetFunctionalitySearch.
    /// </summary>
    internal class GetFunctionalitySearchIdentity
    {
        /// <summary>
        /// The functionalityDesc argument is stored as Description. Paging and sorting values are
        /// kept just as given, with no range or default applied.
        /// </summary>
        public GetFunctionalitySearchIdentity(bool? active, int? locationID, int? moduleID,
            string functionalityName, string functionalityDesc,
            int? currentPage, int? pageSize, string sortBy)
        {
            Active = active;
            ModuleID = moduleID;
            LocationID = locationID;
            FunctionalityName = functionalityName;
            Description = functionalityDesc;
            CurrentPage = currentPage;
            PageSize = pageSize;
            SortBy = sortBy;
        }

        public bool? Active { get; set; }

        public int? ModuleID { get; set; }

        public int? LocationID { get; set; }

        public string FunctionalityName { get; set; }

        public string Description { get; set; }

        public int? CurrentPage { get; set; }

        public int? PageSize { get; set; }

        public string SortBy { get; set; }
    }
}
