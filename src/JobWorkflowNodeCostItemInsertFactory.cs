/*
 * Builds the stored procedure call that inserts one job workflow node cost item and reads back the
 * ID the database assigns. ConstructInsertCommand turns each entity property into an input
 * parameter and adds one output parameter for the new ID. After the command has run, SetNewID
 * copies that output value onto the same entity. MapDbParameterToBusinessEntityProperty turns a
 * parameter name from a validation error into a property name so the caller can point at the
 * offending field. The entity's own ID property is not sent as an input.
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
  internal sealed class JobWorkflowNodeCostItemInsertFactory
    : IDbToBusinessEntityNameMapper, IInsertFactory<JobWorkflowNodeCostItem>
  {
    public JobWorkflowNodeCostItemInsertFactory()
    {
    }
    
    public DbCommand ConstructInsertCommand(Database db, JobWorkflowNodeCostItem jobWorkflowNodeCostItem)
    {
      DbCommand dbCommand = db.GetStoredProcCommand("InsertJobWorkflowNodeCostItem");
      // JobWorkflowNodeID is always sent with its value; only the optional properties below get a
      // null check.
      db.AddInParameter(dbCommand, "jobWorkflowNodeID", DbType.Int32, jobWorkflowNodeCostItem.JobWorkflowNodeID);      
      // Each optional property follows the same pattern: with no value, the parameter is added
      // with a type but no value; otherwise it is added with the value. For example, a null
      // CostItemID adds costItemID without a value, while a CostItemID of 42 adds costItemID = 42.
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
      // String properties are tested against null rather than with HasValue, so an empty string is
      // not null and is sent as an empty string.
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
      // CostAmount is the only decimal parameter, and a missing amount is sent without a value
      // rather than as zero.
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
      // Active, Flags and LocationID are sent unconditionally with whatever values the entity
      // holds.
      db.AddInParameter(dbCommand, "active", DbType.Boolean, jobWorkflowNodeCostItem.Active);
      db.AddInParameter(dbCommand, "flags", DbType.Int32, jobWorkflowNodeCostItem.Flags);
      db.AddInParameter(dbCommand, "locationID", DbType.Int32, jobWorkflowNodeCostItem.LocationID);
      // CreatedOn and LastUpdatedOn are taken from the entity and not stamped with the current
      // time here, so an unset date is sent without a value.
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
      // The output parameter is sized 4 bytes to hold the 32-bit ID, and its value exists only
      // after the command has executed.
      db.AddOutParameter(dbCommand, "jobWorkflowNodeCostItemID", DbType.Int32, 4);
      
      return dbCommand;
    }

    /// <summary>
    /// Must run after the command from ConstructInsertCommand has executed, because the output
    /// parameter is empty before then.
    /// </summary>
    public void SetNewID(Database db, DbCommand command, JobWorkflowNodeCostItem jobWorkflowNodeCostItem)
    {
      // The cast to int needs the output parameter to hold a value; a NULL (DBNull) result cannot
      // be cast and throws.
      int newId = (int) db.GetParameterValue(command, "JobWorkflowNodeCostItemID");
      // Writes the new key back onto the entity that was passed in, so that object carries its
      // database ID afterwards.
      jobWorkflowNodeCostItem.JobWorkflowNodeCostItemID = newId;
    }
    
    public string MapDbParameterToBusinessEntityProperty(string dbParameter)
    {
      // Covers eighteen names, the seventeen inputs plus the output ID, and each maps by
      // upper-casing the first letter, e.g. costDesc becomes CostDesc.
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
        // A name not listed above throws ArgumentException carrying that name.
        default: throw new ArgumentException(string.Format(CultureInfo.CurrentCulture, GenericResources.InvalidParameterName), dbParameter);
      }
    }
  }
}
