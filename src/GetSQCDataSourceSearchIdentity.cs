/*
 * Carries the nine search inputs, meaning the entity filters plus paging and sort settings, from a
 * caller to the search selection factory. That factory copies each property into a stored
 * procedure parameter of matching name.
 */
namespace BraveNor.LIMS.DAL.DataAccess
{
	// DataAccess
	// BraveNor.LIMS.DAL.DataAccess
	// GetSQCDataSourceSearchIdentity
	internal class GetSQCDataSourceSearchIdentity
    {
        /// <summary>
        /// Every input is nullable or a string, so each can be left null. The constructor copies
        /// the arguments unchanged and checks none of them.
        /// </summary>
        public GetSQCDataSourceSearchIdentity(int? sQCDataSourceID, string name, string whereClause, short? divisionID, int? locationID, int? flags, int? currentPage, int? pageSize, string sortBy)
        {
            SQCDataSourceID = sQCDataSourceID;
            Name = name;
            WhereClause = whereClause;
            DivisionID = divisionID;
            LocationID = locationID;
            Flags = flags;
            CurrentPage = currentPage;
            PageSize = pageSize;
            SortBy = sortBy;
        }

        public int? SQCDataSourceID { get; set; }
        public string Name { get; set; }
        public string WhereClause { get; set; }
        public short? DivisionID { get; set; }
        public int? LocationID { get; set; }
        public int? Flags { get; set; }
        public int? CurrentPage { get; set; }
        public int? PageSize { get; set; }
        public string SortBy { get; set; }
    }
}
