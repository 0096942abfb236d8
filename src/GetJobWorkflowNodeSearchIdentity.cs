namespace BraveNor.LIMS.DAL.DataAccess
{
    /// <summary>
    /// Keeps track of the JobWorkflowNode object's identity.
    /// </summary>
    internal class GetJobWorkflowNodeSearchIdentity
    {
        /// <summary>
        /// Every filter is nullable, and each value goes to the procedure unchanged, null included.
        /// How a null filter or a null paging value behaves is left to the stored procedure.
        /// </summary>
        public GetJobWorkflowNodeSearchIdentity(long? jobID, int? workflowNodeID, int? parentWorkflowNodeID,
            int? locationID, int? nextWorkflowNodeID, int? currentPage, int? pageSize, string sortBy)
        {
            JobID = jobID;
            WorkflowNodeID = workflowNodeID;
            ParentWorkflowNodeID = parentWorkflowNodeID;
            LocationID = locationID;
            NextWorkflowNodeID = nextWorkflowNodeID;
            // Nothing here checks CurrentPage or PageSize, so zero or negative values reach the
            // database as given.
            CurrentPage = currentPage;
            PageSize = pageSize;
            // SortBy is a short code for the sort field. It is sent as a string parameter and is
            // not part of the SQL text.
            SortBy = sortBy;
        }

        /// <summary>
        /// JobID
        /// </summary>
        public long? JobID
        {
            get;
            set;
        }

        /// <summary>
        /// WorkflowNodeID
        /// </summary>
        public int? WorkflowNodeID
        {
            get;
            set;
        }

        /// <summary>
        /// ParentWorkflowNodeID
        /// </summary>
        public int? ParentWorkflowNodeID
        {
            get;
            set;
        }

        /// <summary>
        /// LocationID
        /// </summary>
        public int? LocationID
        {
            get;
            set;
        }

        /// <summary>
        /// NextWorkflowNodeID
        /// </summary>
        public int? NextWorkflowNodeID
        {
            get;
            set;
        }

        /// <summary>
        /// CurrentPage
        /// </summary>
        public int? CurrentPage
        {
            get;
            set;
        }

        /// <summary>
        /// record count per page
        /// </summary>
        public int? PageSize
        {
            get;
            set;
        }

        /// <summary>
        /// short code of the field to be sorted on
        /// </summary>
        public string SortBy
        {
            get;
            set;
        }
    }
}
