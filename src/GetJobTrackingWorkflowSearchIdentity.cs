/*
 * Holds the search criteria for job tracking workflows, seven of them from AnalysisLocationID
 * through SchemeID, plus CurrentPage, PageSize and SortBy for paging and ordering.
 */
namespace BraveNor.LIMS.DAL.DataAccess
{
    internal class GetJobTrackingWorkflowSearchIdentity
    {
        /// <summary>
        /// Each argument is copied to its property unchanged, with no checks. The value-type
        /// criteria are nullable and the strings may be null, so any criterion can be left unset.
        /// </summary>
        public GetJobTrackingWorkflowSearchIdentity(int? analysisLocationID, long? jobID, bool? isValid, string belongsTo, string recordID, int? workCenterID, int? schemeID, int? currentPage, int? pageSize, string sortBy)
        {
            AnalysisLocationID = analysisLocationID;
            JobID = jobID;
            IsValid = isValid;
            BelongsTo = belongsTo;
            RecordID = recordID;
            WorkCenterID = workCenterID;
            SchemeID = schemeID;
            CurrentPage = currentPage;
            PageSize = pageSize;
            SortBy = sortBy;
        }

        public int? AnalysisLocationID { get; set; }
        public long? JobID { get; set; }
        public bool? IsValid { get; set; }
        public string BelongsTo { get; set; }
        public string RecordID { get; set; }
        public int? WorkCenterID { get; set; }
        public int? SchemeID { get; set; }
        public int? CurrentPage { get; set; }
        public int? PageSize { get; set; }
        public string SortBy { get; set; }
    }
}
