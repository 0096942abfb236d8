namespace BraveNor.LIMS.DAL.DataAccess
{
	/// <summary>
	/// Serves as the identity for getting StatusTypes.
	/// </summary>
	internal class GetStatusTypeSearchIdentity
	{
		/// <summary>
		/// Carries search, paging and sort criteria to GetStatusTypeSearchSelectionFactory. Every
		/// field may be null.
		/// </summary>
		public GetStatusTypeSearchIdentity
			(
				int? locationID,
				int? statusTypeID,
				int? statusTypeFlags,
				int? statusTypeFlagsOperator,
				string statusTypeName,
				int? currentPage,
				int? pageSize,
				string sortBy
			)
		{
			LocationID = locationID;
			StatusTypeID = statusTypeID;
			StatusTypeFlags = statusTypeFlags;
			StatusTypeFlagsOperator = statusTypeFlagsOperator;
			StatusTypeName = statusTypeName;
			CurrentPage = currentPage;
			PageSize = pageSize;
			SortBy = sortBy;
		}

		/// <summary>
		/// The location to search in, sent by the selection factory as the locationID parameter.
		/// </summary>
		public int? LocationID { get; set; }
		public string StatusTypeName { get; set; }
		public int? CurrentPage { get; set; }
		public int? PageSize { get; set; }
		public string SortBy { get; set; }
		public int? StatusTypeID { get; set; }
		public int? StatusTypeFlags { get; set; }
		public int? StatusTypeFlagsOperator { get; set; }
	}
}
