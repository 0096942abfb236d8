using System;

namespace BraveNor.LIMS.DAL.DataAccess
{
    /// <summary>
    /// Class that contains the input parameters for the GetWorkflowNodeSearch query.
    /// </summary>
	internal class GetWorkflowNodeSearchIdentity
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="GetWorkflowNodeSearchIdentity"/> class.
        /// </summary>
        /// <param name="workflowNodeID">The workflow node ID.</param>
        /// <param name="workflowNodeName">Name of the workflow node.</param>
        /// <param name="parentWorkflowNodeID">The parent workflow node ID.</param>
        /// <param name="workflowID">The workflow ID.</param>
        /// <param name="sampleType">Type of the sample.</param>
        /// <param name="flowName">Name of the flow.</param>
        /// <param name="flags">The flags.</param>
        /// <param name="flagsOperator">The flags operator.</param>
        /// <param name="locationID">The location ID.</param>
        /// <param name="currentPage">The current page.</param>
        /// <param name="pageSize">Size of the page.</param>
        /// <param name="sortBy">The sort by.</param>
		public GetWorkflowNodeSearchIdentity(Int32? workflowNodeID, String workflowNodeName, Int32? parentWorkflowNodeID, Int32? workflowID, String sampleType,
            String flowName, Int32? flags, Int32? flagsOperator, Int32? locationID, Int32? currentPage, Int32? pageSize, String sortBy)
		{
            // No argument is checked or defaulted here. Nulls and out-of-range numbers are stored
            // unchanged and passed on to the search command.
            WorkflowNodeID = workflowNodeID;
			WorkflowNodeName = workflowNodeName;
			ParentWorkflowNodeID = parentWorkflowNodeID;
			WorkflowID = workflowID;
			SampleType = sampleType;
			FlowName = flowName;
            Flags = flags;
			LocationID = locationID;
            // FlagsOperator is assigned after LocationID, although it comes earlier in the
            // parameter list. The order has no effect, because each assignment is independent.
            FlagsOperator = flagsOperator;
			// CurrentPage and PageSize may be null, zero or negative, since nothing here limits
			// them. The stored procedure alone decides how such values page the result.
			CurrentPage = currentPage;
			PageSize = pageSize;
			// SortBy is forwarded as free text. Any restriction on accepted sort keys has to
			// happen in the procedure.
			SortBy = sortBy;
		}
        /// <summary>
        /// Gets or sets the workflow node ID.
        /// </summary>
        /// <value>The workflow node ID.</value>
        public Int32? WorkflowNodeID { get; set; }
        /// <summary>
        /// Gets or sets the name of the workflow node.
        /// </summary>
        /// <value>The name of the workflow node.</value>
        public String WorkflowNodeName { get; set; }
        /// <summary>
        /// Gets or sets the parent workflow node ID.
        /// </summary>
        /// <value>The parent workflow node ID.</value>
        public Int32? ParentWorkflowNodeID { get; set; }
        /// <summary>
        /// Gets or sets the workflow ID.
        /// </summary>
        /// <value>The workflow ID.</value>
        public Int32? WorkflowID { get; set; }
        /// <summary>
        /// Gets or sets the type of the sample.
        /// </summary>
        /// <value>The type of the sample.</value>
        public String SampleType { get; set; }
        /// <summary>
        /// Gets or sets the name of the flow.
        /// </summary>
        /// <value>The name of the flow.</value>
        public String FlowName { get; set; }
        /// <summary>
        /// Gets or sets the flags.
        /// </summary>
        /// <value>The flags.</value>
        public Int32? Flags { get; set; }
        /// <summary>
        /// Gets or sets the flags operator.
        /// </summary>
        /// <value>The flags operator.</value>
        public Int32? FlagsOperator { get; set; }
        /// <summary>
        /// Gets or sets the location ID.
        /// </summary>
        /// <value>The location ID.</value>
        public Int32? LocationID { get; set; }
        /// <summary>
        /// Gets or sets the current page.
        /// </summary>
        /// <value>The current page.</value>
        public Int32? CurrentPage { get; set; }
        /// <summary>
        /// Gets or sets the size of the page.
        /// </summary>
        /// <value>The size of the page.</value>
        public Int32? PageSize { get; set; }
        /// <summary>
        /// Gets or sets the sort by.
        /// </summary>
        /// <value>The sort by.</value>
        public String SortBy { get; set; }
    }
}
