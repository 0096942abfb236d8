using System.Data;
using System.Data.Common;
using BraveNor.LIMS.DAL.DataAccess.Generic;
using Microsoft.Practices.EnterpriseLibrary.Data;

namespace BraveNor.LIMS.DAL.DataAccess
{
    /// <summary>
    /// Builds the command that deletes one job standard history row through a stored procedure, and
    /// maps database parameter names back for error reporting.
    /// </summary>
    internal sealed class JobStandardHistoryDeleteFactory : IDeleteFactory<long>
    {
        #region IDbToBusinessEntityNameMapper Members

        /// <summary>
        /// JobStandardHistoryDeleteFactory Constructor.
        /// </summary>
        public JobStandardHistoryDeleteFactory() { }

        /// <summary>
        /// Constructs a delete command for the given long
        /// </summary>
        /// <param name="db">Database containing the command to construct its current cache and currency of data</param>
        /// <param name="jobStandardHistoryID">Unique JobStandardHistoryID that needs to be deleted</param>
        /// <returns>DbCommand to delete the given long</returns>
        public DbCommand ConstructDeleteCommand(Database db, long jobStandardHistoryID)
        {
            //This should be the same as the Stored procedure name used in the database.
            var command = db.GetStoredProcCommand("DeleteJobStandardHistory");

            // The ID is passed as Int64 to match the long key. The command is only built here; the
            // caller executes it.
            db.AddInParameter(command, "jobStandardHistoryID", DbType.Int64, jobStandardHistoryID);

            return command;
        }

        /// <summary>
        /// Maps the long Entity to it's respective Database parameter name
        /// </summary>
        /// <param name="dbParameter">Database parameter name</param>
        /// <returns>Db Parameter Respective Property name as string</returns>
        public string MapDbParameterToBusinessEntityProperty(string dbParameter)
        {
            // Used when the database reports a validation error, to name the offending property.
            // Any name not listed throws ArgumentException.
            switch (dbParameter)
            {
                case "jobStandardHistoryID":
                    // The name is returned unchanged, in lower camel case, not as the entity's
                    // property spelling.
                    return "jobStandardHistoryID";
                default:
                    throw new System.ArgumentException(dbParameter);
            }
        }

        #endregion
    }
}
