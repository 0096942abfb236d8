namespace BraveNor.LIMS.DAL.DataAccess
{
    /// <summary>
    /// Encapsulates the identification/business logic information for the GetJobWorkflowNodeCostItemSearch method.
    /// </summary>
    internal class GetJobWorkflowNodeCostItemSearchIdentity
    {
        /// <summary>
        /// Creates a new GetJobWorkflowNodeCostItemSearchIdentity instance.
        /// </summary>
        public GetJobWorkflowNodeCostItemSearchIdentity(int? jobWorkflowNodeCostItemID, int? jobWorkflowNodeID, int? costItemID, int? costItemCategoryID, int? costItemUnitID, string costCode, bool? active, int? locationID, int? currentPage, int? pageSize, string sortBy)
   {
            // Every criterion is nullable and stored as given; nothing here checks paging values
            // or the sort text.
            JobWorkflowNodeCostItemID = jobWorkflowNodeCostItemID;
            JobWorkflowNodeID = jobWorkflowNodeID;
            CostItemID = costItemID;
            CostItemCategoryID = costItemCategoryID;
            CostItemUnitID = costItemUnitID;
            CostCode = costCode;
            Active = active;
            LocationID = locationID;
            // CurrentPage and PageSize have no defaults or range checks here, so zero or negative
            // values go on to the query unchanged.
            CurrentPage = currentPage;
            PageSize = pageSize;
            // SortBy is passed on as raw text; whatever the stored procedure accepts decides which
            // values are valid.
            SortBy = sortBy;
   }

        /// <summary>
        /// Gets/sets the JobWorkflowNodeCostItemID property.
        /// </summary>
        public int? JobWorkflowNodeCostItemID { get; set; }
        /// <summary>
        /// Gets/sets the JobWorkflowNodeID property.
        /// </summary>
        public int? JobWorkflowNodeID { get; set; }
        /// <summary>
        /// Gets/sets the CostItemID property.
        /// </summary>
        public int? CostItemID { get; set; }
        /// <summary>
        /// Gets/sets the CostItemCategoryID property.
        /// </summary>
        public int? CostItemCategoryID { get; set; }
        /// <summary>
        /// Gets/sets the CostItemUnitID property.
        /// </summary>
        public int? CostItemUnitID { get; set; }
        /// <summary>
        /// Gets/sets the CostCode property.
        /// </summary>
        public string CostCode { get; set; }
        /// <summary>
        /// Gets/sets the Active property.
        /// </summary>
        public bool? Active { get; set; }
        /// <summary>
        /// Gets/sets the LocationID property.
        /// </summary>
        public int? LocationID { get; set; }

    /// <summary>
    /// Gets/sets the CurrentPage property.
    /// </summary>
    public int? CurrentPage { get; set; }

    /// <summary>
    /// Gets/sets the PageSize property.
    /// </summary>
    public int? PageSize { get; set; }

    /// <summary>
    /// Gets/sets the SortBy property.
    /// </summary>
    public string SortBy { get; set; }
    }
}
