namespace BraveNor.LIMS.DAL.DataAccess
{
	/// <summary>
	/// ValueObject used to identify a RepetitionTypeSearch object for purposes
	/// of the GetRepetitionTypeSearchSelectionFactory and GetRepetitionTypeSearchFactory</summary>
	internal class GetRepetitionTypeSearchIdentity
	{
		/// <summary>
		/// Constructor</summary>
		/// <param name="repetitionTypeID"></param>
		/// <param name="repetitionTypeName"></param>
		/// <param name="flags"></param>
		/// <param name="currentPage"></param>
		/// <param name="pageSize"></param>
		/// <param name="sortBy"></param>
		public GetRepetitionTypeSearchIdentity(int? repetitionTypeID, string repetitionTypeName, int? flags, int? currentPage, int? pageSize, string sortBy)
		{
			// All values are stored as given; there is no range check on page or size here.
			RepetitionTypeID = repetitionTypeID;
			RepetitionTypeName = repetitionTypeName;
			Flags = flags;
			CurrentPage = currentPage;
			// Null page or size values are passed on unchanged to the procedure, which decides
			// what they mean.
			PageSize = pageSize;
			SortBy = sortBy;
		}

		/// <summary>
		/// RepetitionTypeID</summary>
		public int? RepetitionTypeID { get; set; }
		/// <summary>
		/// RepetitionTypeName</summary>
		public string RepetitionTypeName { get; set; }
		/// <summary>
		/// Flags</summary>
		public int? Flags { get; set; }
		/// <summary>
		/// CurrentPage</summary>
		public int? CurrentPage { get; set; }
		/// <summary>
		/// PageSize</summary>
		public int? PageSize { get; set; }
		/// <summary>
		/// SortBy</summary>
		public string SortBy { get; set; }
	}
}
