/*
 * Carries the eleven search arguments from GetCostItemSearch to GetCostItemSearchSelectionFactory
 * as one object, because the selection factory's generic signature takes a single identity value.
 */
using System;

namespace BraveNor.LIMS.DAL.DataAccess
{
    internal class GetCostItemSearchIdentity
    {
      	/// <summary>
      	/// Values are stored as given, with no defaults or checks; a null argument stays null and
      	/// reaches AddInParameter as null.
      	/// </summary>
      	public GetCostItemSearchIdentity(Int32? flags, Int32? costItemID, Int32? locationID, Int32? costItemCategoryID, Int32? costItemUnitID, string costCode, string costDesc, Boolean? active, Int32? currentPage, Int32? pageSize, string sortBy)
		{
			Flags = flags;
			CostItemID = costItemID;
			LocationID = locationID;
			CostItemCategoryID = costItemCategoryID;
			CostItemUnitID = costItemUnitID;
			CostCode = costCode;
			CostDesc = costDesc;
			Active = active;
			CurrentPage = currentPage;
			PageSize = pageSize;
			SortBy = sortBy;		}

		/// <summary>
		/// Properties are settable, so the values can change after construction and before the
		/// command is built.
		/// </summary>
		public System.Int32? Flags {get; set;}
		public System.Int32? CostItemID {get; set;}
		public System.Int32? LocationID {get; set;}
		public System.Int32? CostItemCategoryID {get; set;}
		public System.Int32? CostItemUnitID {get; set;}
		public System.String CostCode {get; set;}
		public System.String CostDesc {get; set;}
		public System.Boolean? Active {get; set;}
		public System.Int32? CurrentPage {get; set;}
		public System.Int32? PageSize {get; set;}
		public System.String SortBy {get; set;}
	}
}
