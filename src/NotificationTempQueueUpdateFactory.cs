using System;
using System.Collections.Generic;
using System.Data.Common;
using Microsoft.Practices.EnterpriseLibrary.Data;
using System.Data;
using System.Globalization;
using BraveNor.LIMS.DAL.BusinessEntities;
using BraveNor.LIMS.DAL.DataAccess.Generic;

namespace BraveNor.LIMS.DAL.DataAccess {
    /// <summary>
    /// Provides instanses of DbCommands that contain the required stored procedure calls to update an existing Notification Queue object.
    /// </summary>
    internal class NotificationTempQueueUpdateFactory : IDbToBusinessEntityNameMapper, IUpdateFactory<NotificationTempQueue> {
        #region IDbToBusinessEntityNameMapper Members

        /// <summary>
        /// Construct command for Updating Notification Queue.
        /// </summary>
        /// <param name="db">The Enterprise Library database object used to construct the command.</param>
        /// <param name="notificationTempQueue">The Notification Queue object used to define the command.</param>
        /// <returns>A configured command ready to execute the Notification Queue Stored Procedure.</returns>
        public DbCommand ConstructUpdateCommand(Database db, NotificationTempQueue notificationTempQueue) {
            // The ID goes first and is always sent; the other fields are sent with no value when
            // null.
            DbCommand command = db.GetStoredProcCommand("UpdateNotificationTempQueue");

            // NotificationTempQueueID is sent without a null check, unlike the fields below.
            db.AddInParameter(command, "notificationTempQueueID", DbType.Int32, notificationTempQueue.NotificationTempQueueID);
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
          
            
            return command;
        }

        /// <summary>
        /// Maps database parameter name to business entity name.
        /// </summary>
        /// <param name="dbParameter">Parameter name as defined in the Stored Procedure</param>
        /// <returns>Business Entity Name</returns>
        public string MapDbParameterToBusinessEntityProperty(string dbParameter) {
            // Only parameters used by the update command are mapped; anything else throws.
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
                
                default:
                    throw new ArgumentException(string.Format(CultureInfo.CurrentCulture, GenericResources.InvalidParameterName), dbParameter);
            }
        }


        #endregion

        #region Constructor(s)
        #endregion Constructor(s)
    }
}
