/*
 * Builds the DeleteResult stored-procedure command that removes one result by its 64-bit ID, and
 * maps that one parameter name back to the property.
 */
using System;
using System.Data;
using Microsoft.Practices.EnterpriseLibrary.Data;
using System.Data.Common;

namespace BraveNor.LIMS.DAL.DataAccess
{
    internal sealed class ResultDeleteFactory : IDeleteFactory<long>
    {
        #region IDbToBusinessEntityNameMapper Members

        public string MapDbParameterToBusinessEntityProperty(string dbParameter)
        {
            if (dbParameter == "resultID") return "resultID";
            throw new ArgumentException(dbParameter);
        }

        #endregion

        #region IDeleteFactory<long> Members

        /// <summary>
        /// The ID is a non-nullable long, so the command always carries a concrete value; the
        /// command is only returned here, not executed.
        /// </summary>
        public DbCommand ConstructDeleteCommand(
            Database db,
            long resultID)
        {
            DbCommand cmd = db.GetStoredProcCommand("DeleteResult");

            db.AddInParameter(cmd, "resultID", System.Data.DbType.Int64, resultID);

            return cmd;
        }

        #endregion
    }
}
