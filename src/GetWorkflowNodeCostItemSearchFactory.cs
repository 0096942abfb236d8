/*
 * Maps one row of the cost item search result into a WorkflowNodeCostItem. It reads the same
 * columns as the other cost item row factories, plus an extra RCount column. Each column is found
 * by name and skipped when it is NULL, so the returned entity holds only the non-NULL values. The
 * reader must already sit on a row.
 */
namespace BraveNor.LIMS.DAL.DataAccess
{
    using BraveNor.LIMS.DAL.DataAccess.Generic;
using BraveNor.LIMS.DAL.BusinessEntities;
using System;
using System.Data;
using System.Data.SqlTypes;

/// <summary>
/// Stateless; it creates a new entity for each row it is given.
/// </summary>
internal class GetWorkflowNodeCostItemSearchFactory : IDomainObjectFactory<WorkflowNodeCostItem>
        
    {
        public WorkflowNodeCostItem Construct(IDataReader reader)
        {
            WorkflowNodeCostItem workflowNodeCostItem = new WorkflowNodeCostItem();
            // RCount is read first. A result set without an RCount column makes GetOrdinal throw
            // before any other field is read, so this factory only works on rows that carry
            // RCount.
            Int32 rCountFieldIndex = reader.GetOrdinal("RCount");
            if (!reader.IsDBNull(rCountFieldIndex))
            {
                // Copied as it stands from each row; any meaning it has across rows comes from the
                // procedure, not from this code.
                workflowNodeCostItem.RCount = reader.GetInt32(rCountFieldIndex);
            }
            Int32 workflowNodeCostItemIDFieldIndex = reader.GetOrdinal("WorkflowNodeCostItemID");
            if (!reader.IsDBNull(workflowNodeCostItemIDFieldIndex))
            {
                workflowNodeCostItem.WorkflowNodeCostItemID = reader.GetInt32(workflowNodeCostItemIDFieldIndex);
            }
            Int32 workflowNodeIDFieldIndex = reader.GetOrdinal("WorkflowNodeID");
            if (!reader.IsDBNull(workflowNodeIDFieldIndex))
            {
                // A NULL WorkflowNodeID skips the assignment, so the property keeps its initial
                // value.
                workflowNodeCostItem.WorkflowNodeID = Convert.ToInt32(reader.GetInt32(workflowNodeIDFieldIndex));
            }
            Int32 costItemIDFieldIndex = reader.GetOrdinal("CostItemID");
            if (!reader.IsDBNull(costItemIDFieldIndex))
            {
                // Nullable<Int32> lets a row with no cost item stay null instead of 0.
                workflowNodeCostItem.CostItemID = new System.Nullable<Int32>(reader.GetInt32(costItemIDFieldIndex));
            }
            Int32 costItemCategoryIDFieldIndex = reader.GetOrdinal("CostItemCategoryID");
            if (!reader.IsDBNull(costItemCategoryIDFieldIndex))
            {
                workflowNodeCostItem.CostItemCategoryID = new System.Nullable<Int32>(reader.GetInt32(costItemCategoryIDFieldIndex));
            }
            Int32 costItemUnitIDFieldIndex = reader.GetOrdinal("CostItemUnitID");
            if (!reader.IsDBNull(costItemUnitIDFieldIndex))
            {
                workflowNodeCostItem.CostItemUnitID = new System.Nullable<Int32>(reader.GetInt32(costItemUnitIDFieldIndex));
            }
            Int32 costCodeFieldIndex = reader.GetOrdinal("CostCode");
            if (!reader.IsDBNull(costCodeFieldIndex))
            {
                workflowNodeCostItem.CostCode = Convert.ToString(reader.GetString(costCodeFieldIndex));
            }
            Int32 costDescFieldIndex = reader.GetOrdinal("CostDesc");
            if (!reader.IsDBNull(costDescFieldIndex))
            {
                workflowNodeCostItem.CostDesc = Convert.ToString(reader.GetString(costDescFieldIndex));
            }
            Int32 costAmountFieldIndex = reader.GetOrdinal("CostAmount");
            if (!reader.IsDBNull(costAmountFieldIndex))
            {
                // CostAmount stays null for a NULL column, so sums over search results must deal
                // with missing amounts.
                workflowNodeCostItem.CostAmount = new System.Nullable<Decimal>(reader.GetDecimal(costAmountFieldIndex));
            }
            Int32 objectValFieldIndex = reader.GetOrdinal("ObjectVal");
            if (!reader.IsDBNull(objectValFieldIndex))
            {
                workflowNodeCostItem.ObjectVal = Convert.ToString(reader.GetString(objectValFieldIndex));
            }
            Int32 objectTypeFieldIndex = reader.GetOrdinal("ObjectType");
            if (!reader.IsDBNull(objectTypeFieldIndex))
            {
                workflowNodeCostItem.ObjectType = Convert.ToString(reader.GetString(objectTypeFieldIndex));
            }
            Int32 objectKeyFieldIndex = reader.GetOrdinal("ObjectKey");
            if (!reader.IsDBNull(objectKeyFieldIndex))
            {
                workflowNodeCostItem.ObjectKey = Convert.ToString(reader.GetString(objectKeyFieldIndex));
            }
            Int32 activeFieldIndex = reader.GetOrdinal("Active");
            if (!reader.IsDBNull(activeFieldIndex))
            {
                // Active needs a bit column; a NULL leaves the property as initialised.
                workflowNodeCostItem.Active = reader.GetBoolean(activeFieldIndex);
            }
            Int32 flagsFieldIndex = reader.GetOrdinal("Flags");
            if (!reader.IsDBNull(flagsFieldIndex))
            {
                workflowNodeCostItem.Flags = Convert.ToInt32(reader.GetInt32(flagsFieldIndex));
            }
            Int32 locationIDFieldIndex = reader.GetOrdinal("LocationID");
            if (!reader.IsDBNull(locationIDFieldIndex))
            {
                workflowNodeCostItem.LocationID = Convert.ToInt32(reader.GetInt32(locationIDFieldIndex));
            }
            Int32 createdOnFieldIndex = reader.GetOrdinal("CreatedOn");
            if (!reader.IsDBNull(createdOnFieldIndex))
            {
                // Nullable timestamps remain empty when the column is NULL.
                workflowNodeCostItem.CreatedOn = new System.Nullable<System.DateTime>(reader.GetDateTime(createdOnFieldIndex));
            }
            Int32 createdByFieldIndex = reader.GetOrdinal("CreatedBy");
            if (!reader.IsDBNull(createdByFieldIndex))
            {
                workflowNodeCostItem.CreatedBy = Convert.ToString(reader.GetString(createdByFieldIndex));
            }
            Int32 lastUpdatedOnFieldIndex = reader.GetOrdinal("LastUpdatedOn");
            if (!reader.IsDBNull(lastUpdatedOnFieldIndex))
            {
                workflowNodeCostItem.LastUpdatedOn = new System.Nullable<System.DateTime>(reader.GetDateTime(lastUpdatedOnFieldIndex));
            }
            Int32 lastUpdatedByFieldIndex = reader.GetOrdinal("LastUpdatedBy");
            if (!reader.IsDBNull(lastUpdatedByFieldIndex))
            {
                workflowNodeCostItem.LastUpdatedBy = Convert.ToString(reader.GetString(lastUpdatedByFieldIndex));
            }
            // The entity returned holds only the fields that were non-NULL in this row.
            return workflowNodeCostItem;
        }
    }
}
