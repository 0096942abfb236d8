/*
 * Creates the command that adds a StatusChangeHistory row through InsertStatusChangeHistory, reads
 * back the generated key, and maps parameter names to property names. ConstructInsertCommand sends
 * the seven data properties, adding each without a value when it is unset. It also declares an
 * Int32 output parameter for the new ID. After the caller executes that command, SetNewID copies
 * the output value onto the same entity, so the calls must come in that order. The mapper knows
 * the seven input names plus the output name.
 */
using BraveNor.LIMS.DAL.BusinessEntities;
using BraveNor.LIMS.DAL.DataAccess.Generic;
using Microsoft.Practices.EnterpriseLibrary.Data;
using System;
using System.Data;
using System.Data.Common;

namespace BraveNor.LIMS.DAL.DataAccess
{
    /// <summary>
    /// Sealed and without fields, so one instance can build commands for any number of inserts.
    /// </summary>
    internal sealed class StatusChangeHistoryInsertFactory : IDbToBusinessEntityNameMapper,
        IInsertFactory<StatusChangeHistory>
    {
        public StatusChangeHistoryInsertFactory()
        {
        }

        /// <summary>
        /// Insert a new row in the StatusChangeHistory table.  
        /// </summary>
        /// <param name="db">The current database.</param>
        /// <param name="statusChangeHistory">The StatusChangeHistory to insert.</param>
        /// <returns>A DbCommand that you can execute to insert a StatusChangeHistory into the database.</returns>
        public DbCommand ConstructInsertCommand(Database db, StatusChangeHistory statusChangeHistory)
        {
            DbCommand dbCommand = db.GetStoredProcCommand("InsertStatusChangeHistory");

            // No input parameter carries StatusChangeHistoryID. The key comes back through the
            // output parameter added at the end, so any value already on the entity plays no part
            // in this command.
            if (statusChangeHistory.TableName == null)
            {
                db.AddInParameter(dbCommand, "tableName", DbType.String);
            } else {
                db.AddInParameter(dbCommand, "tableName", DbType.String, statusChangeHistory.TableName);
            }
            // Nullable numbers are tested with HasValue and strings with a null test. An empty
            // TableName or FieldName is therefore sent as an empty string, not as unset.
            if (!statusChangeHistory.RecordID.HasValue)
            {
                db.AddInParameter(dbCommand, "recordID", DbType.Int64);
            } else {
                db.AddInParameter(dbCommand, "recordID", DbType.Int64, statusChangeHistory.RecordID);
            }
            if (statusChangeHistory.FieldName == null)
            {
                db.AddInParameter(dbCommand, "fieldName", DbType.String);
            } else {
                db.AddInParameter(dbCommand, "fieldName", DbType.String, statusChangeHistory.FieldName);
            }
            // oldStatusID and newStatusID are Int32, while recordID above is Int64.
            if (!statusChangeHistory.OldStatusID.HasValue)
            {
                db.AddInParameter(dbCommand, "oldStatusID", DbType.Int32);
            } else {
                db.AddInParameter(dbCommand, "oldStatusID", DbType.Int32, statusChangeHistory.OldStatusID);
            }
            if (!statusChangeHistory.NewStatusID.HasValue)
            {
                db.AddInParameter(dbCommand, "newStatusID", DbType.Int32);
            } else {
                db.AddInParameter(dbCommand, "newStatusID", DbType.Int32, statusChangeHistory.NewStatusID);
            }
            if (statusChangeHistory.ActionedBy == null)
            {
                db.AddInParameter(dbCommand, "actionedBy", DbType.String);
            } else {
                db.AddInParameter(dbCommand, "actionedBy", DbType.String, statusChangeHistory.ActionedBy);
            }
            // ActionedOn is copied from the entity; this method does not stamp the current time,
            // so an unset ActionedOn adds the parameter with no value.
            if (!statusChangeHistory.ActionedOn.HasValue)
            {
                db.AddInParameter(dbCommand, "actionedOn", DbType.DateTime);
            } else {
                db.AddInParameter(dbCommand, "actionedOn", DbType.DateTime, statusChangeHistory.ActionedOn);
            }
            // Size 4 is the byte width of an Int32; the value is only filled in when the procedure
            // runs.
            db.AddOutParameter(dbCommand, "statusChangeHistoryID", DbType.Int32, 4);

            return dbCommand;
           
        }

        /// <summary>
        /// Sets the value of StatusChangeHistoryID in StatusChangeHistory to the newly generated
        /// identity column.  
        /// </summary>
        /// <param name="db">The current database.</param>
        /// <param name="command">The previously executed insert command.</param> 
        /// <param name="statusChangeHistory">The StatusChangeHistory that was inserted into the database.</param>
        public void SetNewID(Database db, DbCommand command, StatusChangeHistory statusChangeHistory)
        {

            // Must run only after the insert command has executed. The unboxing cast needs the
            // parameter value to be a boxed int, so DBNull or another numeric type there throws
            // InvalidCastException instead of assigning.
            int parameter = (int)db.GetParameterValue(command, "StatusChangeHistoryID");
            // Sets the key on the caller's entity in place. For example, a generated 1057 makes
            // statusChangeHistory.StatusChangeHistoryID equal 1057.
            statusChangeHistory.StatusChangeHistoryID = parameter;
        }

      
        /// <summary>
        /// Maps database insert parameters returned by a command into StatusChangeHistory 
        /// business entity properties.
        /// </summary>
        /// <param name="dbParameter">Database insert command parameter.</param>
        /// <returns> StatusChangeHistory instance's property name.</returns>
        public string MapDbParameterToBusinessEntityProperty(string dbParameter)
        {
            // Matches lower-camel parameter names ordinally and case-sensitively, including the
            // output name 'statusChangeHistoryID', and returns the Pascal-case property name.
            switch (dbParameter)
            {
                case "statusChangeHistoryID":
                    return "StatusChangeHistoryID";
                case "tableName":
                    return "TableName";
                case "recordID":
                    return "RecordID";
                case "fieldName":
                    return "FieldName";
                case "oldStatusID":
                    return "OldStatusID";
                case "newStatusID":
                    return "NewStatusID";
                case "actionedBy":
                    return "ActionedBy";
                case "actionedOn":
                    return "ActionedOn";
                default:
                    // Any other name throws ArgumentException with the rejected name as ParamName.
                    // The message comes from GenericResources.InvalidParameterName.
                    throw new ArgumentException(
                        string.Format(System.Globalization.CultureInfo.CurrentCulture, GenericResources.InvalidParameterName), dbParameter);
            }
        }
    }
}
