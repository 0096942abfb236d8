/*
 * Builds the stored procedure call that updates an existing job workflow node cost item, and maps
 * its parameter names back to entity properties for validation errors. ConstructUpdateCommand
 * sends the entity's ID first, then the same columns, types and null handling as the insert
 * factory. No output parameter is added and nothing is read back, so this factory leaves the
 * entity unchanged.
 */
using System;
using System.Data;
using System.Data.Common;
using System.Globalization;
using BraveNor.LIMS.DAL.BusinessEntities;
using Microsoft.Practices.EnterpriseLibrary.Data;
using BraveNor.LIMS.DAL.DataAccess.Generic;

namespace BraveNor.LIMS.DAL.DataAccess
{
  /// <summary>
  /// The repository's Save passes an instance of this class both as the update factory and as the
  /// name mapper when a SqlException occurs.
  /// </summary>
  internal class JobWorkflowNodeCostItemUpdateFactory
    : IDbToBusinessEntityNameMapper, IUpdateFactory<JobWorkflowNodeCostItem>
  {
    public JobWorkflowNodeCostItemUpdateFactory()
    {
    }
    
    public DbCommand ConstructUpdateCommand(Database db, JobWorkflowNodeCostItem jobWorkflowNodeCostItem)
    {
      DbCommand dbCommand = db.GetStoredProcCommand("UpdateJobWorkflowNodeCostItem");
      // The ID is sent as the entity holds it, with no check here that it refers to a saved row.
      db.AddInParameter(dbCommand, "jobWorkflowNodeCostItemID", DbType.Int32, jobWorkflowNodeCostItem.JobWorkflowNodeCostItemID);
      db.AddInParameter(dbCommand, "jobWorkflowNodeID", DbType.Int32, jobWorkflowNodeCostItem.JobWorkflowNodeID);      
      // Optional values follow the same rule throughout: no value adds a typed parameter without a
      // value, and a value adds it with that value, e.g. CostItemCategoryID null versus 7.
      if (!jobWorkflowNodeCostItem.CostItemID.HasValue)
      {
        db.AddInParameter(dbCommand, "costItemID", DbType.Int32);
      }
      else
      {
        db.AddInParameter(dbCommand, "costItemID", DbType.Int32, jobWorkflowNodeCostItem.CostItemID);
      }
      if (!jobWorkflowNodeCostItem.CostItemCategoryID.HasValue)
      {
        db.AddInParameter(dbCommand, "costItemCategoryID", DbType.Int32);
      }
      else
      {
        db.AddInParameter(dbCommand, "costItemCategoryID", DbType.Int32, jobWorkflowNodeCostItem.CostItemCategoryID);
      }
      if (!jobWorkflowNodeCostItem.CostItemUnitID.HasValue)
      {
        db.AddInParameter(dbCommand, "costItemUnitID", DbType.Int32);
      }
      else
      {
        db.AddInParameter(dbCommand, "costItemUnitID", DbType.Int32, jobWorkflowNodeCostItem.CostItemUnitID);
      }
      // String properties are checked only for null, so an empty string is sent as an empty
      // string, not as a missing value.
      if (null == jobWorkflowNodeCostItem.CostCode)
      {
        db.AddInParameter(dbCommand, "costCode", DbType.String);
      }
      else
      {
        db.AddInParameter(dbCommand, "costCode", DbType.String, jobWorkflowNodeCostItem.CostCode);
      }
      if (null == jobWorkflowNodeCostItem.CostDesc)
      {
        db.AddInParameter(dbCommand, "costDesc", DbType.String);
      }
      else
      {
        db.AddInParameter(dbCommand, "costDesc", DbType.String, jobWorkflowNodeCostItem.CostDesc);
      }
      // A missing CostAmount is sent without a value, not as zero.
      if (!jobWorkflowNodeCostItem.CostAmount.HasValue)
      {
        db.AddInParameter(dbCommand, "costAmount", DbType.Decimal);
      }
      else
      {
        db.AddInParameter(dbCommand, "costAmount", DbType.Decimal, jobWorkflowNodeCostItem.CostAmount);
      }
      if (null == jobWorkflowNodeCostItem.ObjectVal)
      {
        db.AddInParameter(dbCommand, "objectVal", DbType.String);
      }
      else
      {
        db.AddInParameter(dbCommand, "objectVal", DbType.String, jobWorkflowNodeCostItem.ObjectVal);
      }
      if (null == jobWorkflowNodeCostItem.ObjectType)
      {
        db.AddInParameter(dbCommand, "objectType", DbType.String);
      }
      else
      {
        db.AddInParameter(dbCommand, "objectType", DbType.String, jobWorkflowNodeCostItem.ObjectType);
      }
      if (null == jobWorkflowNodeCostItem.ObjectKey)
      {
        db.AddInParameter(dbCommand, "objectKey", DbType.String);
      }
      else
      {
        db.AddInParameter(dbCommand, "objectKey", DbType.String, jobWorkflowNodeCostItem.ObjectKey);
      }
      // Active, Flags and LocationID go in unconditionally with the entity's current values.
      db.AddInParameter(dbCommand, "active", DbType.Boolean, jobWorkflowNodeCostItem.Active);
      db.AddInParameter(dbCommand, "flags", DbType.Int32, jobWorkflowNodeCostItem.Flags);
      db.AddInParameter(dbCommand, "locationID", DbType.Int32, jobWorkflowNodeCostItem.LocationID);
      // CreatedOn and CreatedBy are sent on update too; this factory passes them through without
      // deciding whether they may change.
      if (!jobWorkflowNodeCostItem.CreatedOn.HasValue)
      {
        db.AddInParameter(dbCommand, "createdOn", DbType.DateTime);
      }
      else
      {
        db.AddInParameter(dbCommand, "createdOn", DbType.DateTime, jobWorkflowNodeCostItem.CreatedOn);
      }
      if (null == jobWorkflowNodeCostItem.CreatedBy)
      {
        db.AddInParameter(dbCommand, "createdBy", DbType.String);
      }
      else
      {
        db.AddInParameter(dbCommand, "createdBy", DbType.String, jobWorkflowNodeCostItem.CreatedBy);
      }
      // LastUpdatedOn comes from the entity and is not set to the current time here.
      if (!jobWorkflowNodeCostItem.LastUpdatedOn.HasValue)
      {
        db.AddInParameter(dbCommand, "lastUpdatedOn", DbType.DateTime);
      }
      else
      {
        db.AddInParameter(dbCommand, "lastUpdatedOn", DbType.DateTime, jobWorkflowNodeCostItem.LastUpdatedOn);
      }
      if (null == jobWorkflowNodeCostItem.LastUpdatedBy)
      {
        db.AddInParameter(dbCommand, "lastUpdatedBy", DbType.String);
      }
      else
      {
        db.AddInParameter(dbCommand, "lastUpdatedBy", DbType.String, jobWorkflowNodeCostItem.LastUpdatedBy);
      }      
      // The returned command has eighteen input parameters and no output parameter.
      return dbCommand;
    }
    
    public string MapDbParameterToBusinessEntityProperty(string dbParameter)
    {
      // The eighteen cases match the parameters added above one for one, and each maps by
      // upper-casing the first letter, e.g. lastUpdatedBy becomes LastUpdatedBy.
      switch (dbParameter)
      {
        case "jobWorkflowNodeCostItemID": return "JobWorkflowNodeCostItemID";
        case "jobWorkflowNodeID": return "JobWorkflowNodeID";
        case "costItemID": return "CostItemID";
        case "costItemCategoryID": return "CostItemCategoryID";
        case "costItemUnitID": return "CostItemUnitID";
        case "costCode": return "CostCode";
        case "costDesc": return "CostDesc";
        case "costAmount": return "CostAmount";
        case "objectVal": return "ObjectVal";
        case "objectType": return "ObjectType";
        case "objectKey": return "ObjectKey";
        case "active": return "Active";
        case "flags": return "Flags";
        case "locationID": return "LocationID";
        case "createdOn": return "CreatedOn";
        case "createdBy": return "CreatedBy";
        case "lastUpdatedOn": return "LastUpdatedOn";
        case "lastUpdatedBy": return "LastUpdatedBy";
        // An unknown name, or a known one in a different letter case, throws ArgumentException
        // carrying that name.
        default: throw new ArgumentException(string.Format(CultureInfo.CurrentCulture, GenericResources.InvalidParameterName), dbParameter);
      }
    }
  }
}
