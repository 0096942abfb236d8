using System;

namespace BraveNor.LIMS.DAL.DataAccess
{
    /// <summary>
    /// Carries the search filters, paging and sort for GetWorkflowStageSearchSelectionFactory; each
    /// property is passed to the procedure as is, with null sent for an unset filter.
    /// </summary>
    internal class GetWorkflowStageSearchIdentity
    {
        /// <summary>
        /// Initializes a new instance of the GetWorkflowStageSearchIdentity class.
        /// </summary>
        /// <param name="workflowStageID">Value for WorkflowStageID</param>
        /// <param name="workflowID">Value for WorkflowID</param>
        /// <param name="locationID">Value for LocationID</param>
        /// <param name="stage">Value for Stage</param>
        /// <param name="description">Value for Description</param>
        /// <param name="eTA">Value for ETA</param>
        /// <param name="clientETA">Value for ClientETA</param>
        /// <param name="flags">Value for Flags</param>
        /// <param name="approvedBy">Value for ApprovedBy</param>
        /// <param name="approvedOn">Value for ApprovedOn</param>
        /// <param name="clientApprovedBy">Value for ClientApprovedBy</param>
        /// <param name="clientApprovedOn">Value for ClientApprovedOn</param>
        /// <param name="createdBy">Value for CreatedBy</param>
        /// <param name="createdOn">Value for CreatedOn</param>
        /// <param name="lastUpdatedBy">Value for LastUpdatedBy</param>
        /// <param name="lastUpdatedOn">Value for LastUpdatedOn</param>
        /// <param name="currentPage">Value for CurrentPage</param>
        /// <param name="pageSize">Value for PageSize</param>
        /// <param name="sortBy">Value for SortBy</param>
        public GetWorkflowStageSearchIdentity(int? workflowStageID, int? workflowID, int? locationID, int? stage, string description, int? eTA, int? clientETA, int? flags, string approvedBy, DateTime? approvedOn, string clientApprovedBy, DateTime? clientApprovedOn, string createdBy, DateTime? createdOn, string lastUpdatedBy, DateTime? lastUpdatedOn, int? currentPage, int? pageSize, string sortBy)
        {
            // Values are stored without checks, so page numbers, page size and sort text reach the
            // procedure unchanged.
            WorkflowStageID = workflowStageID;
            WorkflowID = workflowID;
            LocationID = locationID;
            Stage = stage;
            Description = description;
            ETA = eTA;
            ClientETA = clientETA;
            Flags = flags;
            ApprovedBy = approvedBy;
            ApprovedOn = approvedOn;
            ClientApprovedBy = clientApprovedBy;
            ClientApprovedOn = clientApprovedOn;
            CreatedBy = createdBy;
            CreatedOn = createdOn;
            LastUpdatedBy = lastUpdatedBy;
            LastUpdatedOn = lastUpdatedOn;
            // CurrentPage and PageSize are passed straight through; how paging is counted is left
            // to the stored procedure.
            CurrentPage = currentPage;
            PageSize = pageSize;
            SortBy = sortBy;
        }

        /// <summary>
        /// Gets or sets the value for WorkflowStageID
        /// </summary>
        public int? WorkflowStageID
        {
            get;
            set;
        }
        /// <summary>
        /// Gets or sets the value for WorkflowID
        /// </summary>
        public int? WorkflowID
        {
            get;
            set;
        }
        /// <summary>
        /// Gets or sets the value for LocationID
        /// </summary>
        public int? LocationID
        {
            get;
            set;
        }
        /// <summary>
        /// Gets or sets the value for Stage
        /// </summary>
        public int? Stage
        {
            get;
            set;
        }
        /// <summary>
        /// Gets or sets the value for Description
        /// </summary>
        public string Description
        {
            get;
            set;
        }
        /// <summary>
        /// Gets or sets the value for ETA
        /// </summary>
        public int? ETA
        {
            get;
            set;
        }
        /// <summary>
        /// Gets or sets the value for ClientETA
        /// </summary>
        public int? ClientETA
        {
            get;
            set;
        }
        /// <summary>
        /// Gets or sets the value for Flags
        /// </summary>
        public int? Flags
        {
            get;
            set;
        }
        /// <summary>
        /// Gets or sets the value for ApprovedBy
        /// </summary>
        public string ApprovedBy
        {
            get;
            set;
        }
        /// <summary>
        /// Gets or sets the value for ApprovedOn
        /// </summary>
        public DateTime? ApprovedOn
        {
            get;
            set;
        }
        /// <summary>
        /// Gets or sets the value for ClientApprovedBy
        /// </summary>
        public string ClientApprovedBy
        {
            get;
            set;
        }
        /// <summary>
        /// Gets or sets the value for ClientApprovedOn
        /// </summary>
        public DateTime? ClientApprovedOn
        {
            get;
            set;
        }
        /// <summary>
        /// Gets or sets the value for CreatedBy
        /// </summary>
        public string CreatedBy
        {
            get;
            set;
        }
        /// <summary>
        /// Gets or sets the value for CreatedOn
        /// </summary>
        public DateTime? CreatedOn
        {
            get;
            set;
        }
        /// <summary>
        /// Gets or sets the value for LastUpdatedBy
        /// </summary>
        public string LastUpdatedBy
        {
            get;
            set;
        }
        /// <summary>
        /// Gets or sets the value for LastUpdatedOn
        /// </summary>
        public DateTime? LastUpdatedOn
        {
            get;
            set;
        }
        /// <summary>
        /// The page number sent as "currentPage".
        /// </summary>
        public int? CurrentPage
        {
            get;
            set;
        }
        /// <summary>
        /// The number of rows per page, sent as "pageSize".
        /// </summary>
        public int? PageSize
        {
            get;
            set;
        }
        /// <summary>
        /// The sort text, sent unchanged as "sortBy".
        /// </summary>
        public string SortBy
        {
            get;
            set;
        }

    }
}
