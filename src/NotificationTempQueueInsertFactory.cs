using System;
using System.Collections.Generic;
using System.Data.Common;
using System.Data;
using Microsoft.Practices.EnterpriseLibrary.Data;
using System.Globalization;
using BraveNor.LIMS.DAL.BusinessEntities;
using BraveNor.LIMS.DAL.DataAccess.Generic;

namespace BraveNor.LIMS.DAL.DataAccess {
    /// <summary>
    /// Provides instanses of DbCommands that contain the required stored procedure calls to insert a new Notification Queue instance into the database.
    /// WARNING: This stored procedure has as a side effect of assigning a Notification Queue ID to the object that is passed into 
    /// this factory.
    /// </summary>
    internal sealed class NotificationTempQueueInsertFactory : IDbToBusinessEntityNameMapper, IInsertFactory<NotificationTempQueue> {
        /// <summary>
        /// Constructs Stored Proc command for Inserting a Notification Queue.
        /// </summary>
        /// <param name="db">The Enterprise Library database object used to construct the command.</param>
        /// <param name="notificationTempQueue">The Notification Queue object used to define the command.</param>
        /// <returns>A configured command ready to execute the Notification Queue Stored Procedure.</returns>
        
        public DbCommand ConstructInsertCommand(Database db, NotificationTempQueue notificationTempQueue)
        {
            DbCommand command = db.GetStoredProcCommand("InsertNotificationTempQueue");
            
	        // A null property adds the parameter with no value, so the parameter is still declared
	        // even when it has nothing to send.
	        if (notificationTempQueue.NotificationCategoryName == null) {
		        db.AddInParameter(command, "notificationCategoryName", DbType.String);
	        }else {
		        db.AddInParameter(command, "notificationCategoryName", DbType.String, notificationTempQueue.NotificationCategoryName);
	        }
	        if (notificationTempQueue.NotificationTriggerName == null) {
		        db.AddInParameter(command, "notificationTriggerName", DbType.String);
	        }else {
		        db.AddInParameter(command, "notificationTriggerName", DbType.String, notificationTempQueue.NotificationTriggerName);
	        }
	        if (notificationTempQueue.BelongsTo == null) {
		        db.AddInParameter(command, "belongsTo", DbType.String);
	        }else {
		        db.AddInParameter(command, "belongsTo", DbType.String, notificationTempQueue.BelongsTo);
	        }
	        if (notificationTempQueue.RecordID == null) {
		        db.AddInParameter(command, "recordID", DbType.String);
	        }else {
		        db.AddInParameter(command, "recordID", DbType.String, notificationTempQueue.RecordID);
	        }
	        // IsProcessing is compared with null, so it is nullable; a null leaves the parameter
	        // without a value.
	        if (notificationTempQueue.IsProcessing == null) {
		        db.AddInParameter(command, "isProcessing", DbType.Boolean);
	        }else {
		        db.AddInParameter(command, "isProcessing", DbType.Boolean, notificationTempQueue.IsProcessing);
	        }
	        if (notificationTempQueue.Flags == null) {
		        db.AddInParameter(command, "flags", DbType.Int32);
	        }else {
		        db.AddInParameter(command, "flags", DbType.Int32, notificationTempQueue.Flags);
	        }           
	        
            // DivisionID is passed as Int16 with no null branch.
            db.AddInParameter(command, "divisionID", DbType.Int16, notificationTempQueue.DivisionID);
            // Output parameter that receives the new ID; SetNewID reads it after the command runs,
            // so the command must have executed first.
            db.AddOutParameter(command, "notificationTempQueueID", DbType.Int32, 4);

            return command;
        }

        /// <summary>
        /// Reads the newly assigned Notification Queue ID returned by the stored procedure.
        /// </summary>
        /// <param name="db">The db that was used to execute the command</param>
        /// <param name="command">The command that was used to execute the stored procedure.</param>
        /// <param name="notificationTempQueue">The business entity that was inserted into the database.</param>
        public void SetNewID(Database db, DbCommand command, NotificationTempQueue notificationTempQueue)
        {           
            // The cast throws if the output comes back null, for example when the procedure
            // assigns no ID.
            notificationTempQueue.NotificationTempQueueID = (int )db.GetParameterValue(command, "NotificationTempQueueID");          
        }

        /// <summary>
        /// Maps the insert parameter names back to entity properties for validation errors.
        /// </summary>
        public string MapDbParameterToBusinessEntityProperty(string dbParameter) {
         
	        switch (dbParameter) {
		        case "notificationTempQueueID":
			        return "NotificationTempQueueID";
		        case "notificationCategoryName":
			        return "NotificationCategoryName";
		        case "notificationTriggerName":
			        return "NotificationTriggerName";
		        case "belongsTo":
			        return "BelongsTo";
		        case "recordID":
			        return "RecordID";
		        case "isProcessing":
			        return "IsProcessing";
		        case "flags":
			        return "Flags";
		        case "divisionID":
			        return "DivisionID";
		        default:
			        throw new ArgumentException(string.Format(CultureInfo.CurrentCulture, GenericResources.InvalidParameterName), dbParameter);
	        }
        }
    }
}
