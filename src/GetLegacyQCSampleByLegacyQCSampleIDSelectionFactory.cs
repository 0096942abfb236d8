/*
 * Builds the GetLegacyQCSampleByLegacyQCSampleID stored-procedure command with its single 64-bit
 * ID parameter, and maps that parameter's name for error reporting.
 */
using System;
using Microsoft.Practices.EnterpriseLibrary.Data;
using System.Data;
using System.Data.Common;

namespace BraveNor.LIMS.DAL.DataAccess
{
    internal sealed class GetLegacyQCSampleByLegacyQCSampleIDSelectionFactory : ISelectionFactory<Int64>, IDbToBusinessEntityNameMapper
    {
        #region ISelectionFactory<long> Members

        public System.Data.Common.DbCommand ConstructSelectCommand(Database db, long legacyQCSampleID)
        {
            var command = db.GetStoredProcCommand("GetLegacyQCSampleByLegacyQCSampleID");

            // This name has to match the procedure's own parameter name, and the value is passed
            // as Int64 with no range check.
            db.AddInParameter(command, "legacyQCSampleID", DbType.Int64, legacyQCSampleID);

            return command;
        }

        public string MapDbParameterToBusinessEntityProperty(string dbParameter)
        {
            switch (dbParameter)
            {
                // The database name is returned unchanged, and any other name throws
                // ArgumentException.
                case "legacyQCSampleID": return "legacyQCSampleID";
                default: throw new ArgumentException(dbParameter);
            }
        }

        #endregion
    }
}
