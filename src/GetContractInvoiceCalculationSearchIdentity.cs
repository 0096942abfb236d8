/*
 * Holds the five ID filters plus page number, page size and sort string for a contract invoice
 * calculation search. These values travel together as one selection identity from the repository
 * to GetContractInvoiceCalculationSearchSelectionFactory. The constructor stores each argument
 * unchanged, and the selection factory passes every property on as a procedure input.
 */
using System;
using System.Diagnostics.CodeAnalysis;
using BraveNor.LIMS.DAL.BusinessEntities;
using BraveNor.LIMS.DAL.DataAccess;

namespace BraveNor.LIMS.DAL.DataAccess
{
	[Serializable]
	[SuppressMessage("Microsoft.Naming", "CA1716:IdentifiersShouldNotMatchKeywords", MessageId = "Params", Justification = "This approach is consistent in DataAccess.")]
	internal class GetContractInvoiceCalculationSearchIdentity
	{
		//Constructor
		public GetContractInvoiceCalculationSearchIdentity(int? contractInvoiceCalculationID, int? contractID, int? workTypeID
			, int? costItemCategoryID, int? invoiceCalcConfigDetailID, int? currentPage, int? pageSize, string sortBy)
		{
			// Each value is stored exactly as given; null means that filter is not set.
			this.ContractInvoiceCalculationID = contractInvoiceCalculationID;
			this.ContractID = contractID;
			this.WorkTypeID = workTypeID;
			this.CostItemCategoryID = costItemCategoryID;
			this.InvoiceCalcConfigDetailID = invoiceCalcConfigDetailID;
			// Nothing here checks that CurrentPage or PageSize is positive or that SortBy is
			// valid.
			this.CurrentPage = currentPage;
			this.PageSize = pageSize;
			this.SortBy = sortBy;

		}
		
		#region Public Properties

		public int? ContractInvoiceCalculationID
		{
			get;
			set;
		}

		public int? ContractID
		{
			get;
			set;
		}

		public int? WorkTypeID
		{
			get;
			set;
		}

		public int? CostItemCategoryID
		{
			get;
			set;
		}

		public int? InvoiceCalcConfigDetailID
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
