/*
 * Builds the GetAuditByAuditID stored-procedure command, with the audit key as its single 64-bit
 * input parameter.
 */
using Microsoft.Practices.EnterpriseLibrary.Data;
using System;
using System.Data;
using System.Data.Common;
using System.Data.SqlClient;

namespace BraveNor.LIMS.DAL.DataAccess
{
    internal sealed class GetAuditByAuditIDSelectionFactory : ISelectionFactory<long>, IDbToBusinessEntityNameMapper
    {
        #region ISelectionFactory<long> Members
        public DbCommand ConstructSelectCommand(Database db, long auditID)
        {
            DbCommand storedProcCommand = db.GetStoredProcCommand("GetAuditByAuditID");
            db.AddInParameter(storedProcCommand, "auditID", DbType.Int64, auditID);
            return storedProcCommand;
        }
        /// <summary>
        /// Only 'auditID' is recognised, and it is returned unchanged. Any other name throws
        /// ArgumentException with the name used as the message rather than as the parameter name.
        /// </summary>
        public string MapDbParameterToBusinessEntityProperty(string dbParameter)
        {
            if (dbParameter == "auditID")
            {
                return "auditID";
            }
            throw new ArgumentException(dbParameter);
        }
        #endregion
    }
}
