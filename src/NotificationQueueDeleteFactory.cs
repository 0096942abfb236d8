/*
 * Builds the DeleteNotificationQueue stored procedure command for one NotificationQueueID, and
 * names that single parameter for error reporting.
 */
using System;
using System.Data;
using System.Globalization;
using Microsoft.Practices.EnterpriseLibrary.Data;
using System.Data.Common;
using BraveNor.LIMS.DAL.DataAccess.Generic;

namespace BraveNor.LIMS.DAL.DataAccess
{   
    internal sealed class NotificationQueueDeleteFactory : IDeleteFactory<long>, IDbToBusinessEntityNameMapper
    {
        public NotificationQueueDeleteFactory()
        { }

        public DbCommand ConstructDeleteCommand(Database db, long NotificationQueueID)
        {
            DbCommand cmd = db.GetStoredProcCommand(@"DeleteNotificationQueue");
            // The other factories use camel-case parameter names, but this one is named
            // NotificationQueueID.
            db.AddInParameter(cmd, "NotificationQueueID", DbType.Int64, NotificationQueueID);
            return cmd;
        }
        public string MapDbParameterToBusinessEntityProperty(string dbParameter)
        {
            // The comparison is case-sensitive, so only the exact name NotificationQueueID maps.
            // "notificationQueueID" falls through to the ArgumentException.
            if (dbParameter == "NotificationQueueID")
            {
                return "NotificationQueueID";
            }

            throw new ArgumentException(string.Format(CultureInfo.CurrentCulture,
            				GenericResources.InvalidParameterName),
            				dbParameter);
        }

    }
}
