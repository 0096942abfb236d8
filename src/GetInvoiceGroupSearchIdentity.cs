/*
 * Carries the nine optional search filters and paging settings for an invoice group search as one
 * object. This lets the repository hand them to the selection factory through the single-argument
 * ISelectionFactory interface.
 */
using System;

namespace BraveNor.LIMS.DAL.DataAccess
{
    internal class GetInvoiceGroupSearchIdentity
    {
		#region Constructors
		/// <summary>
		/// Stores each argument as given with no checks, so a null filter stays null and is passed
		/// on unchanged.
		/// </summary>
		public GetInvoiceGroupSearchIdentity(int? invoiceGroupID, int? locationID, int? workTypeID, string invoiceGroupName, bool? active, int? flags, int? currentPage, int? pageSize, string sortBy)
		{
			InvoiceGroupID = invoiceGroupID;
			LocationID = locationID;
			WorkTypeID = workTypeID;
			InvoiceGroupName = invoiceGroupName;
			Active = active;
			Flags = flags;
            CurrentPage = currentPage;
            PageSize = pageSize;
            SortBy = sortBy;
		}

		#endregion
		#region Properties
		public int? InvoiceGroupID
		{
			get;
			set;
		}
	
		public int? LocationID
		{
			get;
			set;
		}
	
		public int? WorkTypeID
		{
			get;
			set;
		}
	
		public string InvoiceGroupName
		{
			get;
			set;
		}
	
		public bool? Active
		{
			get;
			set;
		}
	
		public int? Flags
		{
			get;
			set;
		}
	
		public int? CurrentPage
		{
			get;
			set;
		}
	
		public int? PageSize
		{
			get;
			set;
		}
	
		public string SortBy
		{
			get;
			set;
		}

		#endregion
	}
}
