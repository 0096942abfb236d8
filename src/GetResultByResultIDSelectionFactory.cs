/*
 * Builds the stored-procedure command that fetches one result by its 64-bit ID, and maps that
 * single parameter name back to a property name.
 */
using System;
using System.Data;
using System.Data.Common;
using Microsoft.Practices.EnterpriseLibrary.Data;
using BraveNor.LIMS.DAL.BusinessEntities;

namespace BraveNor.LIMS.DAL.DataAccess
{
    internal sealed class GetResultByResultIDSelectionFactory : ISelectionFactory<long>
    {
        #region IDbToBusinessEntityNameMapper Members

        /// <summary>
        /// Only "resultID" is accepted and is returned unchanged; any other name throws
        /// ArgumentException with the name as its message.
        /// </summary>
        public string MapDbParameterToBusinessEntityProperty(string dbParameter)
        {
            if (dbParameter == "resultID")
                return "resultID";
            throw new ArgumentException(dbParameter);
        }

        #endregion

        #region ISelectionFactory<long> Members

        public DbCommand ConstructSelectCommand(
            Database db,
            long resultID)
        {
            DbCommand cmd = db.GetStoredProcCommand("GetResultByResultID");

            db.AddInParameter(cmd, "resultID", System.Data.DbType.Int64, resultID);

            return cmd;
        }

        #endregion
    }
}
