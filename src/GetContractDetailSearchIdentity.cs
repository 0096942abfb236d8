/*
 * Carries the filters, paging values and sort string for a ContractDetail search as one object, so
 * a selection factory that takes a single identity argument can receive them all. The constructor
 * copies its ten arguments into settable properties without checking them, and the nullable types
 * let any filter be left unset.
 */
using System;
using System.Diagnostics.CodeAnalysis;
using BraveNor.LIMS.DAL.BusinessEntities;
using BraveNor.LIMS.DAL.DataAccess;

namespace BraveNor.LIMS.DAL.DataAccess
{
	[Serializable]
	[SuppressMessage("Microsoft.Naming", "CA1716:IdentifiersShouldNotMatchKeywords", MessageId = "Params", Justification = "This approach is consistent in DataAccess.")]
	internal class GetContractDetailSearchIdentity
	{
		//Constructor
		public GetContractDetailSearchIdentity(int? contractDetailID, int? contractID, int? costItemCategoryID
			, int? costItemUnitID, string costCode, string costDesc, bool? active, int? currentPage
			, int? pageSize, string sortBy)
		{
			// Each argument is stored exactly as given; a null filter stays null.
			this.ContractDetailID = contractDetailID;
			this.ContractID = contractID;
			this.CostItemCategoryID = costItemCategoryID;
			this.CostItemUnitID = costItemUnitID;
			this.CostCode = costCode;
			this.CostDesc = costDesc;
			this.Active = active;
			// CurrentPage, PageSize and SortBy are not checked for range or content here.
			this.CurrentPage = currentPage;
			this.PageSize = pageSize;
			this.SortBy = sortBy;

		}
		
		#region Public Properties

		public int? ContractDetailID
		{
			get;
			set;
		}

		public int? ContractID
		{
			get;
			set;
		}

		public int? CostItemCategoryID
		{
			get;
			set;
		}

		public int? CostItemUnitID
		{
			get;
			set;
		}

		public string CostCode
		{
			get;
			set;
		}

		public string CostDesc
		{
			get;
			set;
		}

		public bool? Active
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
