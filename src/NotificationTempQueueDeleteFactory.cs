using System;
using System.Collections.Generic;
using System.Data.Common;
using Microsoft.Practices.EnterpriseLibrary.Data;
using System.Data;
using System.Globalization;
using BraveNor.LIMS.DAL.DataAccess.Generic;

namespace BraveNor.LIMS.DAL.DataAccess {
    /// <summary>
    /// Builds the delete command for one queue record by ID and maps the one parameter name it
    /// uses.
    /// </summary>
    internal sealed class NotificationTempQueueDeleteFactory : IDeleteFactory<int>, IDbToBusinessEntityNameMapper { 
    
        /// <summary>
        /// Constructs Stored Proc command for Deleting Notification Queue Item.
        /// </summary>
        /// <param name="db">The Enterprise Library database object used to construct the command.</param>
        /// <param name="NotificationTempQueueID">The Notification Queue ID</param>
        /// <returns>A configured command ready to execute the Notification Queue Stored Procedure.</returns>
        public DbCommand ConstructDeleteCommand(Database db, int NotificationTempQueueID)
        {
            DbCommand command = db.GetStoredProcCommand("DeleteNotificationTempQueue");
              // The ID is passed as given; no check is made here that the record exists.
              db.AddInParameter(command, "NotificationTempQueueID", DbType.Int32, NotificationTempQueueID);
            return command;
        }

        /// <summary>
        /// Maps database parameter name to business entity name.
        /// </summary>
        /// <param name="dbParameter">Parameter name as defined in the Stored Procedure</param>
        /// <returns>Business Entity Name</returns>
       public string MapDbParameterToBusinessEntityProperty(string dbParameter)
       {
           // Any parameter name other than the one used in the delete command throws.
           switch (dbParameter)
           {
                   case "NotificationTempQueueID":
                       return "NotificationTempQueueID";
              
               default:
                   throw new ArgumentException(string.Format(CultureInfo.CurrentCulture, GenericResources.InvalidParameterName), dbParameter);
           }
       }


    }
}
