/*
 * Builds the stored procedure command for the notification queue search and translates the
 * procedure's parameter names back to entity property names. ConstructSelectCommand copies every
 * filter, paging and sorting value from a GetNotificationTempQueueSearchIdentity into an input
 * parameter. MapDbParameterToBusinessEntityProperty lets the repository name the entity property
 * when the procedure raises a validation error against one of those parameters. The two methods
 * share the same ten parameter names, so they must be kept in step.
 */
using System;
using System.Linq;
using System.Data.Common;
using Microsoft.Practices.EnterpriseLibrary.Data;
using System.Globalization;
using BraveNor.LIMS.DAL.DataAccess.Generic;
using System.Data;
namespace BraveNor.LIMS.DAL.DataAccess {
    /// <summary>
    /// SelectionFactory for getting a GetNotificationQueueSearch from the database and constructing a GetNotificationQueueSearch
    /// </summary>
    internal sealed class GetNotificationTempQueueSearchSelectionFactory : ISelectionFactory<GetNotificationTempQueueSearchIdentity>, IDbToBusinessEntityNameMapper{

        #region Constructor(s)

        #endregion Constructor(s)

    
        #region ISelectionFactory Members

        /// <summary>
        /// Constructs Stored Proc command for GetNotificationQueueSearch.
        /// </summary>
        /// <param name="db">The Enterprise Library database object used to construct the command.</param>
        /// <param name="domainObject">GetNotificationQueueSearch identity object</param>
        /// <returns>A configured command ready to execute the GetNotificationQueueSearch Stored Procedure.</returns>
        public DbCommand ConstructSelectCommand(Database db, GetNotificationTempQueueSearchIdentity domainObject) {
            DbCommand command = db.GetStoredProcCommand("GetNotificationTempQueueSearch");

            // Every filter is added even when the identity value is null; no parameter is left out
            // for a missing filter.
            db.AddInParameter(command, "notificationTempQueueID", DbType.Int32,domainObject.NotificationTempQueueID);
            db.AddInParameter(command, "notificationCategoryName", DbType.String, domainObject.NotificationCategoryName);
            db.AddInParameter(command, "notificationTriggerName", DbType.String, domainObject.NotificationTriggerName);
            db.AddInParameter(command, "belongsTo", DbType.String, domainObject.BelongsTo);
            db.AddInParameter(command, "recordID", DbType.String, domainObject.RecordID);
            db.AddInParameter(command, "isProcessing", DbType.Boolean, domainObject.IsProcessing);
            db.AddInParameter(command, "flags", DbType.Int32, domainObject.Flags);
                      
           
            // Paging and sorting travel as three more inputs, taken unchanged from the identity:
            // currentPage and pageSize as Int32, and sortBy as a string.
            db.AddInParameter(command, "currentPage", DbType.Int32, domainObject.CurrentPage);
            db.AddInParameter(command, "pageSize", DbType.Int32, domainObject.PageSize);
            db.AddInParameter(command, "sortBy", DbType.String, domainObject.SortBy);
            return command;
        }

        /// <summary>
        /// Maps database parameter name to business entity name.
        /// </summary>
        /// <param name="dbParameter">Parameter name as defined in the Stored Procedure</param>
        /// <returns>Business Entity Name</returns>
        public string MapDbParameterToBusinessEntityProperty(string dbParameter)
        {
            // The match is exact and case-sensitive: "sortBy" yields "SortBy", while "SortBy" or
            // "sortby" falls through to the default and throws ArgumentException.
            switch (dbParameter)
            {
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
                case "currentPage":
                    return "CurrentPage";
                case "pageSize":
                    return "PageSize";
                case "sortBy":
                    return "SortBy";
               
                default:
                    // Any name outside the ten parameters above throws here, so a validation error
                    // raised against a newly added parameter fails until a case is added for it.
                    throw new ArgumentException(string.Format(CultureInfo.CurrentCulture, GenericResources.InvalidParameterName), dbParameter);
            }
        }


        #endregion
    
     }
}
