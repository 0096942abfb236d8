/*
 * Carries the filter, paging and sort values for a staging search as one object, so a selection
 * factory can receive them all through its single generic parameter.
 */
using System;

namespace BraveNor.LIMS.DAL.DataAccess
{
	/// <summary>
	/// Used to pass parameters
	/// </summary>
	internal class GetSQCWorksheetStagingSearchIdentity 
	{
		/// <summary>
		/// Copies each argument unchanged, nulls included. Nothing is checked or defaulted here,
		/// not even the page number, page size or sort text.
		/// </summary>
		public GetSQCWorksheetStagingSearchIdentity(long? sQCWorksheetStagingID, long? sampleID, long? chartConfigurationID, string responseMessage, bool? isProcessed, DateTime? processedOn, string processedBy, string extraSetting, int? flags, int? currentPage, int? pageSize, string sortBy)
		{
			this.SQCWorksheetStagingID = sQCWorksheetStagingID;
			this.SampleID = sampleID;
			this.ChartConfigurationID = chartConfigurationID;
			this.ResponseMessage = responseMessage;
			this.IsProcessed = isProcessed;
			this.ProcessedOn = processedOn;
			this.ProcessedBy = processedBy;
			this.ExtraSetting = extraSetting;
			this.Flags = flags;
			this.CurrentPage = currentPage;
			this.PageSize = pageSize;
			this.SortBy = sortBy;
		}

		public long? SQCWorksheetStagingID { get; set; }
		public long? SampleID { get; set; }
		public long? ChartConfigurationID { get; set; }
		/// <summary>
		/// Only these nine entity fields can be filtered on; the created and updated audit columns
		/// are not among them.
		/// </summary>
		public string ResponseMessage {get; set; }
		public bool? IsProcessed {get; set; }
		public DateTime? ProcessedOn {get; set; }
		public string ProcessedBy {get; set; }
		public string ExtraSetting {get; set; }
		public int? Flags {get; set; }
		public int? CurrentPage {get; set; }
		public int? PageSize {get; set; }
		public string SortBy {get; set; }
	}
}
