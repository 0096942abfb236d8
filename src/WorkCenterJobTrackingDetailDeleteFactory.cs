/*
 * Builds the delete command for one work-center job tracking detail, identified by its 64-bit key.
 * It also maps the procedure's single parameter name back to the entity property. The repository's
 * Remove method uses this one instance both as the command builder and as the name mapper for SQL
 * error handling.
 */
using System;
using System.Globalization;
using System.Data;
using System.Data.Common;

using Microsoft.Practices.EnterpriseLibrary.Data;

using BraveNor.LIMS.DAL.DataAccess.Generic;


namespace BraveNor.LIMS.DAL.DataAccess
{
    internal sealed class WorkCenterJobTrackingDetailDeleteFactory : IDeleteFactory<Int64>, IDbToBusinessEntityNameMapper
    {
        #region IDeleteFactory implementation

        public DbCommand ConstructDeleteCommand(Database db, Int64 WorkCenterJobTrackingDetailID)
        {
            DbCommand command = db.GetStoredProcCommand("DeleteWorkCenterJobTrackingDetail");

            // The key is a non-nullable Int64, so every delete command carries an ID value.
            db.AddInParameter(command, "WorkCenterJobTrackingDetailID", DbType.Int64, WorkCenterJobTrackingDetailID);

            return command;
        }

        #endregion

        #region IBusinessEntityNameMapper implementation

        public string MapDbParameterToBusinessEntityProperty(string dbParameter)
        {
            switch (dbParameter)
            {
                case "WorkCenterJobTrackingDetailID":
                    return "WorkCenterJobTrackingDetailID";
                default:
                    // Only the key parameter is known. Any other name reported by the procedure
                    // throws ArgumentException with that name attached.
                    throw new ArgumentException(string.Format(CultureInfo.CurrentCulture, GenericResources.InvalidParameterName), dbParameter);
            }
        }

        #endregion
    }
}
