/*
 * Holds the search criteria, paging and sort order for a category search in one object, so they
 * can be passed as a single argument.
 */
namespace BraveNor.LIMS.DAL.DataAccess
{
    internal class GetCategorySearchIdentity
    {
        /// <summary>
        /// Each argument is stored unchanged in the property of the same name, and null values stay
        /// null.
        /// </summary>
        public GetCategorySearchIdentity(int? categoryID, string categoryName, string belongTo, short? divisionID, int? currentPage, int? pageSize, string sortBy)
		{
			CategoryID = categoryID;
			
			
			
			CategoryName = categoryName;
			
			
			
			BelongTo = belongTo;
			
			
			
			DivisionID = divisionID;
			
			
			
			CurrentPage = currentPage;
			
			
			
			PageSize = pageSize;
			
			
			
			SortBy = sortBy;
			
			
			
		}

		
		public int? CategoryID { get; set;}
		
		
		
		public string CategoryName { get; set;}
		
		
		
		public string BelongTo { get; set;}
		
		
		
		public short? DivisionID { get; set;}
		
		
		
		public int? CurrentPage { get; set;}
		
		
		
		public int? PageSize { get; set;}
		
		
		
		public string SortBy { get; set;}
		
		
		
    }
}
