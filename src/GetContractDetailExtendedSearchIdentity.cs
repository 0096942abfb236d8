/*
 * Carries the nine search arguments from the repository's GetContractDetailExtendedSearch to the
 * search selection factory. That factory copies each property into a stored-procedure parameter of
 * the same name, null values included.
 */
namespace BraveNor.LIMS.DAL.DataAccess
{
	internal class GetContractDetailExtendedSearchIdentity
	{
		public GetContractDetailExtendedSearchIdentity(int? contractDetailExtendedID, int? contractID, string belongsTo, string recordID, short? sequenceNo, bool? active, int? currentPage, int? pageSize, string sortBy)
		{
			ContractDetailExtendedID =contractDetailExtendedID;
			ContractID =contractID;
			BelongsTo =belongsTo;
			RecordID =recordID;
			SequenceNo =sequenceNo;
			Active =active;
			CurrentPage =currentPage;
			PageSize =pageSize;
			SortBy =sortBy;
		}
		
		public int? ContractDetailExtendedID
		{
			get;
			set;
		}
		
		public int? ContractID
		{
			get;
			set;
		}
		
		public string BelongsTo
		{
			get;
			set;
		}
		
		public string RecordID
		{
			get;
			set;
		}
		
		public short? SequenceNo
		{
			get;
			set;
		}
		
		public bool? Active
		{
			get;
			set;
		}
		
		/// <summary>
		/// Paging values are not range-checked here, so a null or zero page size reaches the
		/// procedure unchanged.
		/// </summary>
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
	}
}
