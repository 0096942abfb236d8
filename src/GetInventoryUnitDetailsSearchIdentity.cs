/*
 * Carries the optional filters, paging and sort key for the InventoryUnitDetails search into the
 * search selection factory, which copies each property into a same-named procedure parameter.
 * Every value may be null, and the constructor stores the arguments unchanged without validating
 * page numbers, sizes or sort text.
 */
using System;

namespace BraveNor.LIMS.DAL.DataAccess
{
	internal class GetInventoryUnitDetailsSearchIdentity
	{
		public GetInventoryUnitDetailsSearchIdentity(int? inventoryID, DateTime? dateDisposed, DateTime? dateOpened, string disposalMethod, bool? active, int? flags, int? currentPage, int? pageSize, string sortBy)
		{
			InventoryID = inventoryID;
			DateDisposed = dateDisposed;
			DateOpened = dateOpened;
			DisposalMethod = disposalMethod;
			Active = active;
			Flags = flags;
			CurrentPage = currentPage;
			PageSize = pageSize;
			SortBy = sortBy;
		}

		public int? InventoryID { get; set; }

		public DateTime? DateDisposed { get; set; }

		public DateTime? DateOpened { get; set; }

		public string DisposalMethod { get; set; }

		public bool? Active { get; set; }

		public int? Flags { get; set; }

		public int? CurrentPage { get; set; }

		public int? PageSize { get; set; }

		public string SortBy { get; set; }
	}
}
