/*
 * Holds the six optional filter, paging and sort values for a SpecToLocation search. Any of the
 * values may be null, and the search selection factory copies each one into a stored procedure
 * parameter.
 */
namespace BraveNor.LIMS.DAL.DataAccess
{
    internal class GetSpecToLocationSearchIdentity
    {
        public GetSpecToLocationSearchIdentity(int? specToLocationID, int? specID, int? locationID, int? currentPage, int? pageSize, string sortBy)
        {
            SpecToLocationID = specToLocationID;
            SpecID = specID;
            LocationID = locationID;
            CurrentPage = currentPage;
            PageSize = pageSize;
            SortBy = sortBy;
        }
        public int? SpecToLocationID { get; set; }

        public int? SpecID { get; set; }

        public int? LocationID { get; set; }

        public int? CurrentPage { get; set; }

        public int? PageSize { get; set; }

        public string SortBy { get; set; }
    }
}
