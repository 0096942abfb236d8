/*
 * Prepares the update of an existing workflow node cost item through UpdateWorkflowNodeCostItem.
 * ConstructUpdateCommand sends the item's id as the key together with every other field, so all
 * fields go out on each call, not only changed ones. MapDbParameterToBusinessEntityProperty turns
 * a parameter name reported in a database error back into the entity property. It must list the
 * same names the command uses.
 */
using System;
using System.Globalization;
using System.Data;
using System.Data.Common;

using Microsoft.Practices.EnterpriseLibrary.Data;

using BraveNor.LIMS.DAL.BusinessEntities;
using BraveNor.LIMS.DAL.DataAccess.Generic;

namespace BraveNor.LIMS.DAL.DataAccess
{
    /// <summary>
    /// Unlike the insert factory, it has no output parameter or SetNewID, because the id is sent in
    /// as input.
    /// </summary>
    internal class WorkflowNodeCostItemUpdateFactory : IUpdateFactory<WorkflowNodeCostItem>
    {
        #region ConstructUpdateCommand(Database db, WorkflowNodeCostItem workflowNodeCostItem)
        /// <summary>
        /// workflowNodeCostItem must not be null. Its WorkflowNodeCostItemID is sent as given with
        /// no check, so an unset id reaches the procedure as whatever value the entity holds.
        /// </summary>
        public DbCommand ConstructUpdateCommand(Database db, WorkflowNodeCostItem workflowNodeCostItem)
        {
            DbCommand dbCommand = db.GetStoredProcCommand("UpdateWorkflowNodeCostItem");
            {
                // The key comes first. Like WorkflowNodeID, Active, Flags and LocationID, it is
                // added without a null check.
                db.AddInParameter(dbCommand, "workflowNodeCostItemID", DbType.Int32, workflowNodeCostItem.WorkflowNodeCostItemID);
                db.AddInParameter(dbCommand, "workflowNodeID", DbType.Int32, workflowNodeCostItem.WorkflowNodeID);
                // Null fields use the AddInParameter overload without a value, so the parameter is
                // still declared with its type; non-null fields pass their value. This keeps the
                // same eighteen parameters on every call.
                if (workflowNodeCostItem.CostItemID == null) {
                    db.AddInParameter(dbCommand, "costItemID", DbType.Int32);
                } else {
                    db.AddInParameter(dbCommand, "costItemID", DbType.Int32, workflowNodeCostItem.CostItemID);
                }
                if (workflowNodeCostItem.CostItemCategoryID == null) {
                    db.AddInParameter(dbCommand, "costItemCategoryID", DbType.Int32);
                } else {
                    db.AddInParameter(dbCommand, "costItemCategoryID", DbType.Int32, workflowNodeCostItem.CostItemCategoryID);
                }
                if (workflowNodeCostItem.CostItemUnitID == null) {
                    db.AddInParameter(dbCommand, "costItemUnitID", DbType.Int32);
                } else {
                    db.AddInParameter(dbCommand, "costItemUnitID", DbType.Int32, workflowNodeCostItem.CostItemUnitID);
                }
                if (workflowNodeCostItem.CostCode == null) {
                    db.AddInParameter(dbCommand, "costCode", DbType.String);
                } else {
                    db.AddInParameter(dbCommand, "costCode", DbType.String, workflowNodeCostItem.CostCode);
                }
                if (workflowNodeCostItem.CostDesc == null) {
                    db.AddInParameter(dbCommand, "costDesc", DbType.String);
                } else {
                    db.AddInParameter(dbCommand, "costDesc", DbType.String, workflowNodeCostItem.CostDesc);
                }
                // CostAmount goes as DbType.Decimal; every other numeric field here is Int32.
                if (workflowNodeCostItem.CostAmount == null) {
                    db.AddInParameter(dbCommand, "costAmount", DbType.Decimal);
                } else {
                    db.AddInParameter(dbCommand, "costAmount", DbType.Decimal, workflowNodeCostItem.CostAmount);
                }
                if (workflowNodeCostItem.ObjectVal == null) {
                    db.AddInParameter(dbCommand, "objectVal", DbType.String);
                } else {
                    db.AddInParameter(dbCommand, "objectVal", DbType.String, workflowNodeCostItem.ObjectVal);
                }
                if (workflowNodeCostItem.ObjectType == null) {
                    db.AddInParameter(dbCommand, "objectType", DbType.String);
                } else {
                    db.AddInParameter(dbCommand, "objectType", DbType.String, workflowNodeCostItem.ObjectType);
                }
                if (workflowNodeCostItem.ObjectKey == null) {
                    db.AddInParameter(dbCommand, "objectKey", DbType.String);
                } else {
                    db.AddInParameter(dbCommand, "objectKey", DbType.String, workflowNodeCostItem.ObjectKey);
                }
                db.AddInParameter(dbCommand, "active", DbType.Boolean, workflowNodeCostItem.Active);
                db.AddInParameter(dbCommand, "flags", DbType.Int32, workflowNodeCostItem.Flags);
                db.AddInParameter(dbCommand, "locationID", DbType.Int32, workflowNodeCostItem.LocationID);
                // CreatedOn and CreatedBy are sent on updates too, exactly as the entity holds
                // them. This code does not preserve or refresh any audit value itself.
                if (workflowNodeCostItem.CreatedOn == null) {
                    db.AddInParameter(dbCommand, "createdOn", DbType.DateTime);
                } else {
                    db.AddInParameter(dbCommand, "createdOn", DbType.DateTime, workflowNodeCostItem.CreatedOn);
                }
                if (workflowNodeCostItem.CreatedBy == null) {
                    db.AddInParameter(dbCommand, "createdBy", DbType.String);
                } else {
                    db.AddInParameter(dbCommand, "createdBy", DbType.String, workflowNodeCostItem.CreatedBy);
                }
                // LastUpdatedOn and LastUpdatedBy likewise come from the entity, so the caller
                // must set them before Save if they are to change.
                if (workflowNodeCostItem.LastUpdatedOn == null) {
                    db.AddInParameter(dbCommand, "lastUpdatedOn", DbType.DateTime);
                } else {
                    db.AddInParameter(dbCommand, "lastUpdatedOn", DbType.DateTime, workflowNodeCostItem.LastUpdatedOn);
                }
                if (workflowNodeCostItem.LastUpdatedBy == null) {
                    db.AddInParameter(dbCommand, "lastUpdatedBy", DbType.String);
                } else {
                    db.AddInParameter(dbCommand, "lastUpdatedBy", DbType.String, workflowNodeCostItem.LastUpdatedBy);
                }
            }
            // The command is returned without being executed; running it is left to the caller.
            return dbCommand;
        }
        #endregion

        #region MapDbParameterToBusinessEntityProperty(String dbParameter)
        public string MapDbParameterToBusinessEntityProperty(string dbParameter)
        {
            // Eighteen exact, case-sensitive names. Here workflowNodeCostItemID is an input rather
            // than the insert's output, and any other name throws ArgumentException.
            switch (dbParameter)
            {
                case "workflowNodeCostItemID": return "WorkflowNodeCostItemID";
                case "workflowNodeID": return "WorkflowNodeID";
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
            }
            throw new ArgumentException(String.Format(CultureInfo.CurrentCulture, GenericResources.InvalidParameterName), dbParameter);
        }
        #endregion

    }
}
