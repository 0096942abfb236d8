/*
 * Holds the filter, paging and sort arguments of a WorkflowNodeCostItem search in one object, so
 * they can be passed as a single identity value. The constructor copies each argument unchanged
 * and applies no checks or defaults. Nullable types let a caller leave any filter or paging value
 * as null, and that null is passed on to whatever turns these values into parameters.
 */
namespace BraveNor.LIMS.DAL.DataAccess
{
    using System;

    /// <summary>
    /// Plain value holder. Its properties have public setters, so values can still be changed after
    /// construction and before the object is used.
    /// </summary>
    internal class GetWorkflowNodeCostItemSearchIdentity
    {
        /// <summary>
        /// Arguments are stored exactly as given: a pageSize of 0, a negative currentPage or a null
        /// sortBy is kept as it is, and any checking happens elsewhere.
        /// </summary>
        public GetWorkflowNodeCostItemSearchIdentity(System.Nullable<Int32> workflowNodeCostItemID, System.Nullable<Int32> workflowNodeID, System.Nullable<Int32> costItemID, System.Nullable<Int32> costItemCategoryID, System.Nullable<Int32> costItemUnitID, String costCode, System.Nullable<Boolean> active, System.Nullable<Int32> locationID, System.Nullable<Int32> currentPage, System.Nullable<Int32> pageSize, String sortBy)
        {
            this.WorkflowNodeCostItemID = workflowNodeCostItemID;
            this.WorkflowNodeID = workflowNodeID;
            this.CostItemID = costItemID;
            this.CostItemCategoryID = costItemCategoryID;
            this.CostItemUnitID = costItemUnitID;
            this.CostCode = costCode;
            this.Active = active;
            this.LocationID = locationID;
            this.CurrentPage = currentPage;
            this.PageSize = pageSize;
            this.SortBy = sortBy;
        }

        public System.Nullable<Int32> WorkflowNodeCostItemID
        {
            get;
            set;
        }

        public System.Nullable<Int32> WorkflowNodeID
        {
            get;
            set;
        }

        public System.Nullable<Int32> CostItemID
        {
            get;
            set;
        }

        public System.Nullable<Int32> CostItemCategoryID
        {
            get;
            set;
        }

        public System.Nullable<Int32> CostItemUnitID
        {
            get;
            set;
        }

        /// <summary>
        /// CostCode is a reference type, so null and an empty string are two separate values here.
        /// </summary>
        public String CostCode
        {
            get;
            set;
        }

        public System.Nullable<Boolean> Active
        {
            get;
            set;
        }

        public System.Nullable<Int32> LocationID
        {
            get;
            set;
        }

        /// <summary>
        /// CurrentPage and PageSize are only stored; this class computes no offsets from them.
        /// </summary>
        public System.Nullable<Int32> CurrentPage
        {
            get;
            set;
        }

        public System.Nullable<Int32> PageSize
        {
            get;
            set;
        }

        /// <summary>
        /// SortBy is free text and is stored without any check against column names.
        /// </summary>
        public String SortBy
        {
            get;
            set;
        }
    }
}
