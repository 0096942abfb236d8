namespace BraveNor.LIMS.DAL.DataAccess
{
    /// <summary>
    /// Represents the GetWorkflowNodeAnalysisSearchIdentity class.
    /// </summary>
    internal class GetWorkflowNodeAnalysisSearchIdentity
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="GetWorkflowNodeAnalysisSearchIdentity"/> class.
        /// </summary>
        /// <param name="workflowNodeAnalysisID">WorkflowNodeAnalysisID parameter.</param>
        /// <param name="workflowNodeID">WorkflowNodeID parameter.</param>
        /// <param name="schemeID">SchemeID parameter.</param>
        /// <param name="flags">Flags parameter.</param>
        /// <param name="flagsOperator">FlagsOperator parameter.</param>
        /// <param name="locationID">LocationID parameter.</param>
        /// <param name="currentPage">CurrentPage parameter.</param>
        /// <param name="pageSize">PageSize parameter.</param>
        /// <param name="sortBy">SortBy parameter.</param>
        public GetWorkflowNodeAnalysisSearchIdentity(int? workflowNodeAnalysisID, int? workflowNodeID, int? schemeID, int? flags, int? flagsOperator, int? locationID, int? currentPage, int? pageSize, string sortBy)
        {
            // Values are stored as given with no range checks; paging and sort values are checked
            // only by the stored procedure, if at all.
            WorkflowNodeAnalysisID = workflowNodeAnalysisID;
            WorkflowNodeID = workflowNodeID;
            SchemeID = schemeID;
            Flags = flags;
            FlagsOperator = flagsOperator;
            LocationID = locationID;
            // CurrentPage and PageSize may be null; how a null page is handled is left to the
            // procedure.
            CurrentPage = currentPage;
            PageSize = pageSize;
            // SortBy is passed through as text; its accepted values are set by the procedure.
            SortBy = sortBy;
        }

        /// <summary>
        /// Gets or sets the WorkflowNodeAnalysisID.
        /// </summary>
        /// <value>WorkflowNodeAnalysisID as int?.</value> 
        public int? WorkflowNodeAnalysisID { get; set; }

        /// <summary>
        /// Gets or sets the WorkflowNodeID.
        /// </summary>
        /// <value>WorkflowNodeID as int?.</value> 
        public int? WorkflowNodeID { get; set; }

        /// <summary>
        /// Gets or sets the SchemeID.
        /// </summary>
        /// <value>SchemeID as int?.</value> 
        public int? SchemeID { get; set; }

        /// <summary>
        /// Gets or sets the Flags.
        /// </summary>
        /// <value>Flags as int?.</value> 
        public int? Flags { get; set; }

        /// <summary>
        /// Gets or sets the FlagsOperator.
        /// </summary>
        /// <value>FlagsOperator as int?.</value> 
        public int? FlagsOperator { get; set; }

        /// <summary>
        /// Gets or sets the LocationID.
        /// </summary>
        /// <value>LocationID as int?.</value> 
        public int? LocationID { get; set; }

        /// <summary>
        /// Gets or sets the CurrentPage.
        /// </summary>
        /// <value>CurrentPage as int?.</value> 
        public int? CurrentPage { get; set; }

        /// <summary>
        /// Gets or sets the PageSize.
        /// </summary>
        /// <value>PageSize as int?.</value> 
        public int? PageSize { get; set; }

        /// <summary>
        /// Gets or sets the SortBy.
        /// </summary>
        /// <value>SortBy as string.</value> 
        public string SortBy { get; set; }
    }
}
