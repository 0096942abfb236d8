/*
 * Carries the filter, paging and sort values for a product search from
 * ProductRepository.GetProductSearch to GetProductSearchSelectionFactory, which copies each
 * property into a stored procedure parameter. Every value is nullable, so a caller can leave any
 * of them unset, and the null is passed on as that parameter's value.
 */
using System;

namespace BraveNor.LIMS.DAL.DataAccess
{
	internal class GetProductSearchIdentity
	{
		/// <summary>
		/// The constructor takes uNNumber last, after sortBy, even though the properties list it
		/// before the paging values. Positional callers must follow the constructor's order.
		/// </summary>
		public GetProductSearchIdentity(int? productID, short? divisionID, String productName, String productDescription, String productCategory, String productSubCategory, bool? active, int? flags, int? currentPage, int? pageSize, String sortBy, String uNNumber)
		{
			ProductID = productID;
			DivisionID = divisionID;
			ProductName = productName;
			ProductDescription = productDescription;
			ProductCategory = productCategory;
			ProductSubCategory = productSubCategory;
			Active = active;
			Flags = flags;
			CurrentPage = currentPage;
			PageSize = pageSize;
			SortBy = sortBy;
			UNNumber = uNNumber;
		}
		public int? ProductID { get; set; }
		public short? DivisionID { get; set; }
		public String ProductName { get; set; }
		public String ProductDescription { get; set; }
		public String ProductCategory { get; set; }
		public String ProductSubCategory { get; set; }
		public bool? Active { get; set; }
		public int? Flags { get; set; }
		public String UNNumber { get; set; }
		public int? CurrentPage { get; set; }
		public int? PageSize { get; set; }
		public String SortBy { get; set; }
	}
}
