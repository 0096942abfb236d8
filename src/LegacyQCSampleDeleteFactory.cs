/*
 * Builds the DeleteLegacyQCSample stored-procedure command for one sample ID and maps that ID
 * parameter's name for error reporting.
 */
using System;
using Microsoft.Practices.EnterpriseLibrary.Data;
using System.Data;
using System.Data.Common;

namespace BraveNor.LIMS.DAL.DataAccess
{
    internal sealed class LegacyQCSampleDeleteFactory : IDeleteFactory<long>, IDbToBusinessEntityNameMapper
    {
        #region IDeleteFactory<long> Members

        public System.Data.Common.DbCommand ConstructDeleteCommand(Database db, long legacyQCSampleID)
        {
            var command = db.GetStoredProcCommand("DeleteLegacyQCSample");

            // The ID is passed as Int64 without any check, and the name must match the procedure's
            // parameter.
            db.AddInParameter(command, "legacyQCSampleID", DbType.Int64, legacyQCSampleID);

            return command;
        }

        public string MapDbParameterToBusinessEntityProperty(string dbParameter)
        {
            switch (dbParameter)
            {
                case "legacyQCSampleID": return "legacyQCSampleID";
                // Only legacyQCSampleID is known and maps to itself, and every other name raises
                // ArgumentException.
                default: throw new ArgumentException(dbParameter);
            }
        }

        #endregion
    }
}
