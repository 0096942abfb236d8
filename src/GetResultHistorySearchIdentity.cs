/*
 * Carries the filters, paging values and sort order for a result-history search as one object.
 * GetResultHistorySearchSelectionFactory reads it to fill the stored procedure's parameters.
 */
namespace BraveNor.LIMS.DAL.DataAccess
{
    class GetResultHistorySearchIdentity
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="GetResultHistorySearchIdentity"/> class.
        /// </summary>
        public GetResultHistorySearchIdentity(string jobSampleElement, long? auditId, int? originalUnitId, long? resultID, string lastUpdatedBy, int? currentPage, int? pageSize, string sortBy)
        {
            // Each argument is stored exactly as given, including nulls. No defaults are applied
            // here for missing paging or sort values.
            this.JobSampleElement = jobSampleElement;
            this.AuditId = auditId;
            this.OriginalUnitId = originalUnitId;
            this.ResultID = resultID;
            this.LastUpdatedBy = lastUpdatedBy;
            this.CurrentPage = currentPage;
            this.PageSize = pageSize;
            this.SortBy = sortBy;
        }

		public string JobSampleElement { get; set; }

		public long? AuditId { get; set; }

		public int? OriginalUnitId { get; set; }

		public long? ResultID { get; set; }

		public string LastUpdatedBy { get; set; }

		public System.DateTimeOffset? LastUpdatedOn { get; set; }

        public int? CurrentPage { get; set; }

        public int? PageSize { get; set; }

        public string SortBy { get; set; }
    }

}
