/*
 * Carries the nine search arguments from the repository's search method to
 * GetJobTrackingWorkflowDependencySearchSelectionFactory. That factory copies each property into a
 * stored-procedure parameter with the same name in lowerCamel form. Nullable numbers and null
 * strings are kept as given, so an unset filter or paging value is passed on as null.
 */
namespace BraveNor.LIMS.DAL.DataAccess
{
    internal class GetJobTrackingWorkflowDependencySearchIdentity
    {
        /// <summary>
        /// The arguments are stored in order with no checks; the repository passes its own
        /// parameters straight through.
        /// </summary>
        public GetJobTrackingWorkflowDependencySearchIdentity(long? jobTrackingWorkflowDependencyID, long? jobTrackingWorkflowID, int? statusID, string belongsTo, string recordID, string description, int? currentPage, int? pageSize, string sortBy)
        {
            JobTrackingWorkflowDependencyID = jobTrackingWorkflowDependencyID;
            JobTrackingWorkflowID = jobTrackingWorkflowID;
            StatusID = statusID;
            BelongsTo = belongsTo;
            RecordID = recordID;
            Description = description;
            CurrentPage = currentPage;
            PageSize = pageSize;
            SortBy = sortBy;
        }

        public long? JobTrackingWorkflowDependencyID { get; set; }
        public long? JobTrackingWorkflowID { get; set; }
        public int? StatusID { get; set; }
        public string BelongsTo { get; set; }
        public string RecordID { get; set; }
        public string Description { get; set; }
        public int? CurrentPage { get; set; }
        public int? PageSize { get; set; }
        public string SortBy { get; set; }
    }
}
