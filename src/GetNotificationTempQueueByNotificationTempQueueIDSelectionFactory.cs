using System;
using System.Collections.Generic;
using System.Linq;
using System.Data.Common;
using Microsoft.Practices.EnterpriseLibrary.Data;
using System.Globalization;
using BraveNor.LIMS.DAL.DataAccess.Generic;
using System.Data;
namespace BraveNor.LIMS.DAL.DataAccess {
    /// <summary>
    /// SelectionFactory for getting a GetNotificationTempQueueByNotificationTempQueueID from the database and constructing a GetNotificationTempQueueByNotificationTempQueueIDcollection.
    /// </summary>
    internal sealed class GetNotificationTempQueueByNotificationTempQueueIDSelectionFactory : ISelectionFactory<int>, IDbToBusinessEntityNameMapper{

        #region Constructor(s)

        #endregion Constructor(s)

    
        #region ISelectionFactory Members

        /// <summary>
        /// Constructs Stored Proc command for Notification Queue.
        /// </summary>
        /// <param name="db">The Enterprise Library database object used to construct the command.</param>
        /// <param name="NotificationTempQueueID">The Notification Queue ID</param>
        /// <returns>A configured command ready to execute the Notification Queue Stored Procedure.</returns>
        public DbCommand ConstructSelectCommand(Database db, int NotificationTempQueueID)
        {                        
            // The procedure name must match the stored procedure exactly; the command carries one
            // input and no output parameters.
            DbCommand command = db.GetStoredProcCommand("GetNotificationTempQueueByNotificationTempQueueID");
            // The parameter name here is the key the mapper below must recognise when a database
            // error names this parameter.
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
            // Only the name used in the command maps; any other name throws, so a validation error
            // naming an unknown parameter surfaces as an ArgumentException instead of a validation
            // exception.
            switch (dbParameter)
            {
                case "NotificationTempQueueID":
                    return "NotificationTempQueueID";
               
                default:
                    throw new ArgumentException(string.Format(CultureInfo.CurrentCulture, GenericResources.InvalidParameterName), dbParameter);
            }
        }


        #endregion
    
     }
}
