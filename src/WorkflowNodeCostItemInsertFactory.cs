/*
 * Prepares the insert of a workflow node cost item and reads back the key the database assigns.
 * ConstructInsertCommand turns every entity field into an input parameter of
 * InsertWorkflowNodeCostItem and adds one Int32 output parameter for the new id. After the command
 * has run, SetNewID copies that output value onto the same entity.
 * MapDbParameterToBusinessEntityProperty translates a parameter name reported in a database error
 * back to the entity property, so each parameter added here needs a matching case there.
 */
using System;
using System.Globalization;
using System.Data;
using System.Data.Common;

using Microsoft.Practices.EnterpriseLibrary.Data;

using BraveNor.LIMS.DAL.BusinessEntities;

namespace BraveNor.LIMS.DAL.DataAccess
{
    internal sealed class WorkflowNodeCostItemInsertFactory : IInsertFactory<WorkflowNodeCostItem>
    {
        #region WorkflowNodeCostItemInsertFactory()
        public WorkflowNodeCostItemInsertFactory()
        {
        }
        #endregion

        #region ConstructInsertCommand(Database db, WorkflowNodeCostItem workflowNodeCostItem)
        /// <summary>
        /// Both branches of every null check add the parameter, so the procedure always receives
        /// all seventeen inputs plus the output, whatever the field values.
        /// </summary>
        public DbCommand ConstructInsertCommand(Database db, WorkflowNodeCostItem workflowNodeCostItem)
        {
            DbCommand dbCommand = db.GetStoredProcCommand("InsertWorkflowNodeCostItem");
            {
                // WorkflowNodeID, and further down Active, Flags and LocationID, are passed
                // without a null check. Their values go in exactly as the entity holds them.
                db.AddInParameter(dbCommand, "workflowNodeID", DbType.Int32, workflowNodeCostItem.WorkflowNodeID);
                // For a null field, the overload without a value is used: it declares the
                // parameter with its type but never hands null to the value argument. A non-null
                // field goes through the overload that sets the value.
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
                // CostAmount is sent as DbType.Decimal, the only non-integer numeric parameter in
                // this command.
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
                // The audit fields CreatedOn, CreatedBy, LastUpdatedOn and LastUpdatedBy are taken
                // from the entity as given. No timestamps or user names are filled in here.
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
                // The new id comes back through this output parameter; the size of 4 is the byte
                // width of an Int32.
                db.AddOutParameter(dbCommand, "workflowNodeCostItemID", DbType.Int32, 4);
            }
            return dbCommand;
        }
        #endregion

        #region SetNewID(Database db, DbCommand command, WorkflowNodeCostItem workflowNodeCostItem)
        /// <summary>
        /// Must run only after the insert command has executed, because output parameter values are
        /// filled in by execution. The result is written onto the entity passed in, replacing
        /// whatever id it held.
        /// </summary>
        public void SetNewID(Database db, DbCommand command, WorkflowNodeCostItem workflowNodeCostItem)
        {
            // The value is unboxed straight to Int32. If the procedure leaves the output as
            // database NULL, the cast throws InvalidCastException instead of yielding an id.
            Int32 WorkflowNodeCostItemID = (Int32)db.GetParameterValue(command, "WorkflowNodeCostItemID");
            workflowNodeCostItem.WorkflowNodeCostItemID = WorkflowNodeCostItemID;
        }
        #endregion

        #region MapDbParameterToBusinessEntityProperty(String dbParameter)
        public string MapDbParameterToBusinessEntityProperty(string dbParameter)
        {
            // Covers all eighteen parameter names, including the output workflowNodeCostItemID.
            // Matching is exact and case-sensitive, and any other name throws ArgumentException,
            // which then reaches the caller in place of a validation exception.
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
            throw new ArgumentException(String.Format(CultureInfo.CurrentCulture, BraveNor.LIMS.DAL.DataAccess.Generic.GenericResources.InvalidParameterName), dbParameter);
        }
        #endregion

    }
}
