/*
 * Maps one row of a search result into a JobWorkflowNodeCostItem. It reads an RCount column first,
 * then the same eighteen columns as the other JobWorkflowNodeCostItem factories. Each of the
 * nineteen columns is found by name, skipped when it holds a database null, and otherwise copied
 * with the getter matching the property type. Because RCount is looked up unconditionally, this
 * factory only works on result sets that include it. The caller positions the reader on each row
 * before calling Construct.
 */
namespace BraveNor.LIMS.DAL.DataAccess
{
    using System;
    using System.Data;
    using BraveNor.LIMS.DAL.BusinessEntities;

    /// <summary>
    /// Provides a domain object factory implementation for JobWorkflowNodeCostItem domain objects.
    /// </summary>
    internal class GetJobWorkflowNodeCostItemSearchFactory : IDomainObjectFactory<JobWorkflowNodeCostItem>
    {
    #region IDomainObjectFactory<JobWorkflowNodeCostItem> Members
    
    /// <summary>
    /// GetOrdinal throws for any name missing from the result set. Feeding this factory a result
    /// set without RCount, such as the ones the other two factories read, fails at the first
    /// lookup.
    /// </summary>
    public JobWorkflowNodeCostItem Construct(IDataReader reader)
    {
      // New entity per row; columns that are null leave their properties at the entity's initial
      // values.
      JobWorkflowNodeCostItem businessEntity = new JobWorkflowNodeCostItem();
      
      int ordRCount = reader.GetOrdinal("RCount");
      // RCount is stored on every row it appears in, and GetInt32 requires it to be a 32-bit
      // integer column. A null RCount simply leaves the property unset.
      if (!reader.IsDBNull(ordRCount))
      {
        businessEntity.RCount = reader.GetInt32(ordRCount);
      }
      
      // From here on, the columns and their order of reading match the other
      // JobWorkflowNodeCostItem factories. Order only matters for readability, since every lookup
      // is by name.
      int ordJobWorkflowNodeCostItemID = reader.GetOrdinal("JobWorkflowNodeCostItemID");
      if (!reader.IsDBNull(ordJobWorkflowNodeCostItemID))
      {
        businessEntity.JobWorkflowNodeCostItemID = reader.GetInt32(ordJobWorkflowNodeCostItemID);
      }
      
      int ordJobWorkflowNodeID = reader.GetOrdinal("JobWorkflowNodeID");
      if (!reader.IsDBNull(ordJobWorkflowNodeID))
      {
        businessEntity.JobWorkflowNodeID = reader.GetInt32(ordJobWorkflowNodeID);
      }
      
      int ordCostItemID = reader.GetOrdinal("CostItemID");
      if (!reader.IsDBNull(ordCostItemID))
      {
        businessEntity.CostItemID = reader.GetInt32(ordCostItemID);
      }
      
      int ordCostItemCategoryID = reader.GetOrdinal("CostItemCategoryID");
      if (!reader.IsDBNull(ordCostItemCategoryID))
      {
        businessEntity.CostItemCategoryID = reader.GetInt32(ordCostItemCategoryID);
      }
      
      int ordCostItemUnitID = reader.GetOrdinal("CostItemUnitID");
      if (!reader.IsDBNull(ordCostItemUnitID))
      {
        businessEntity.CostItemUnitID = reader.GetInt32(ordCostItemUnitID);
      }
      
      int ordCostCode = reader.GetOrdinal("CostCode");
      if (!reader.IsDBNull(ordCostCode))
      {
        businessEntity.CostCode = reader.GetString(ordCostCode);
      }
      
      int ordCostDesc = reader.GetOrdinal("CostDesc");
      if (!reader.IsDBNull(ordCostDesc))
      {
        businessEntity.CostDesc = reader.GetString(ordCostDesc);
      }
      
      int ordCostAmount = reader.GetOrdinal("CostAmount");
      if (!reader.IsDBNull(ordCostAmount))
      {
        // CostAmount must come back as a decimal-typed column, because GetDecimal does not convert
        // other numeric types.
        businessEntity.CostAmount = reader.GetDecimal(ordCostAmount);
      }
      
      int ordObjectVal = reader.GetOrdinal("ObjectVal");
      if (!reader.IsDBNull(ordObjectVal))
      {
        businessEntity.ObjectVal = reader.GetString(ordObjectVal);
      }
      
      int ordObjectType = reader.GetOrdinal("ObjectType");
      if (!reader.IsDBNull(ordObjectType))
      {
        businessEntity.ObjectType = reader.GetString(ordObjectType);
      }
      
      int ordObjectKey = reader.GetOrdinal("ObjectKey");
      if (!reader.IsDBNull(ordObjectKey))
      {
        businessEntity.ObjectKey = reader.GetString(ordObjectKey);
      }
      
      int ordActive = reader.GetOrdinal("Active");
      if (!reader.IsDBNull(ordActive))
      {
        // GetBoolean needs a bit/boolean column; an integer flag column would not be converted.
        businessEntity.Active = reader.GetBoolean(ordActive);
      }
      
      int ordFlags = reader.GetOrdinal("Flags");
      if (!reader.IsDBNull(ordFlags))
      {
        businessEntity.Flags = reader.GetInt32(ordFlags);
      }
      
      int ordLocationID = reader.GetOrdinal("LocationID");
      if (!reader.IsDBNull(ordLocationID))
      {
        businessEntity.LocationID = reader.GetInt32(ordLocationID);
      }
      
      int ordCreatedOn = reader.GetOrdinal("CreatedOn");
      if (!reader.IsDBNull(ordCreatedOn))
      {
        // Both audit dates are read with GetDateTime, so the search query must return them as
        // DateTime-compatible types.
        businessEntity.CreatedOn = reader.GetDateTime(ordCreatedOn);
      }
      
      int ordCreatedBy = reader.GetOrdinal("CreatedBy");
      if (!reader.IsDBNull(ordCreatedBy))
      {
        businessEntity.CreatedBy = reader.GetString(ordCreatedBy);
      }
      
      int ordLastUpdatedOn = reader.GetOrdinal("LastUpdatedOn");
      if (!reader.IsDBNull(ordLastUpdatedOn))
      {
        businessEntity.LastUpdatedOn = reader.GetDateTime(ordLastUpdatedOn);
      }
      
      int ordLastUpdatedBy = reader.GetOrdinal("LastUpdatedBy");
      if (!reader.IsDBNull(ordLastUpdatedBy))
      {
        businessEntity.LastUpdatedBy = reader.GetString(ordLastUpdatedBy);
      }
      
      // Returned only after all nineteen lookups ran without throwing, so each entity reflects one
      // whole search row.
      return businessEntity;
    }
    
    #endregion
    }
}
