/*
 * Carries the criteria for a job tracking workflow detail search: an optional workflow ID and
 * validity filter, plus paging and sort settings.
 */
namespace BraveNor.LIMS.DAL.DataAccess
{
    internal class GetJobTrackingWorkflowDetailSearchIdentity
    {
        /// <summary>
        /// Every argument is stored unchanged, and the nullable types let each one stay unset.
        /// </summary>
        public GetJobTrackingWorkflowDetailSearchIdentity(long? jobTrackingWorkflowID,  bool? isValid, int? currentPage, int? pageSize, string sortBy)
        {
            JobTrackingWorkflowID = jobTrackingWorkflowID;
            IsValid = isValid;
            CurrentPage = currentPage;
            PageSize = pageSize;
            SortBy = sortBy;
        }

        public long? JobTrackingWorkflowID { get; set; }
        public bool? IsValid { get; set; }
        public int? CurrentPage { get; set; }
        public int? PageSize { get; set; }
        public string SortBy { get; set; }
    }
}
