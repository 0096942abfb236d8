/*
 * Holds the filter, paging and sort values for one batch template analysis search.
 * GetBatchTemplateAnalysisSearchSelectionFactory copies each property into the stored-procedure
 * parameter of the same name, and the object does no checking of its own.
 */
namespace BraveNor.LIMS.DAL.DataAccess
{
	/// <summary>
	/// Identity for the GetBatchTemplateAnalysisSearch command.
	/// </summary>
	internal class GetBatchTemplateAnalysisSearchIdentity
	{
		/// <summary>
		/// Arguments are stored as given, so null stays null; every value-type argument is
		/// nullable, and sortBy, belongsTo and recordID are strings that may be null too.
		/// </summary>
		public GetBatchTemplateAnalysisSearchIdentity(long? batchTemplateAnalysisID, long? batchID, int? schemeID, int? standardID, int? position, bool? standardAtBeginning, bool? standardAtEnd, int? flag, bool? active,
			int? currentPage, int? pageSize, string sortBy, string belongsTo, string recordID)
		{
			this.BatchTemplateAnalysisID = batchTemplateAnalysisID;
			this.BatchID = batchID;
			this.SchemeID = schemeID;
			this.StandardID = standardID;
			this.Position = position;
			this.StandardAtBeginning = standardAtBeginning;
			this.StandardAtEnd = standardAtEnd;
			this.Flag = flag;
			this.Active = active;
			this.CurrentPage = currentPage;
			this.PageSize = pageSize;
			this.SortBy = sortBy;
			this.BelongsTo = belongsTo;
			this.RecordID = recordID;
		}

		public long? BatchTemplateAnalysisID { get; set; }
		public long? BatchID { get; set; }
		public int? SchemeID { get; set; }
		public int? StandardID { get; set; }
		public int? Position { get; set; }
		public bool? StandardAtBeginning { get; set; }
		public bool? StandardAtEnd { get; set; }
		public int? Flag { get; set; }
		public bool? Active { get; set; }
		public int? CurrentPage { get; set; }
		public int? PageSize { get; set; }
		public string SortBy { get; set; }
		public string BelongsTo { get; set; }
		public string RecordID { get; set; }
	}
}
