/*
 * Holds the criteria for an SQCAction search; the search selection factory copies each property,
 * nulls included, into a same-named parameter of the GetSQCActionSearch stored procedure.
 */
namespace BraveNor.LIMS.DAL.DataAccess
{
    internal class GetSQCActionSearchIdentity
    {
        public GetSQCActionSearchIdentity(int? sQCActionID, string name, int? locationID, short? divisionID, int? flags, int? currentPage, int? pageSize, string sortBy)
        {
            SQCActionID = sQCActionID;
            Name = name;
            LocationID = locationID;
            DivisionID = divisionID;
            Flags = flags;
            CurrentPage = currentPage;
            PageSize = pageSize;
            SortBy = sortBy;
        }

        public int? SQCActionID { get; set; }
        public string Name { get; set; }
        public int? LocationID { get; set; }
        public short? DivisionID { get; set; }
        public int? Flags { get; set; }
        /// <summary>
        /// Paging and sort settings travel with the filters in the same command.
        /// </summary>
        public int? CurrentPage { get; set; }
        public int? PageSize { get; set; }
        public string SortBy { get; set; }

    }
}
