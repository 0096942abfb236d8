/*
 * Creates the DeleteLegacyQCSampleResult command for one result ID.
 * LegacyQCSampleResultRepository.Remove builds it and uses the same object to map names when a SQL
 * error comes back.
 */
using System;
using Microsoft.Practices.EnterpriseLibrary.Data;
using System.Data;
using System.Data.Common;

namespace BraveNor.LIMS.DAL.DataAccess
{
    internal sealed class LegacyQCSampleResultDeleteFactory : IDeleteFactory<long>, IDbToBusinessEntityNameMapper
    {
        #region IDeleteFactory<long> Members

        public System.Data.Common.DbCommand ConstructDeleteCommand(Database db, long legacyQCSampleResultID)
        {
            var command = db.GetStoredProcCommand("DeleteLegacyQCSampleResult");

            // The parameter name must match the procedure's parameter, and the value is not
            // checked.
            db.AddInParameter(command, "legacyQCSampleResultID", DbType.Int64, legacyQCSampleResultID);

            return command;
        }

        public string MapDbParameterToBusinessEntityProperty(string dbParameter)
        {
            switch (dbParameter)
            {
                // The known name maps to itself unchanged in camelCase, and any other name throws
                // ArgumentException.
                case "legacyQCSampleResultID": return "legacyQCSampleResultID";
                default: throw new ArgumentException(dbParameter);
            }
        }

        #endregion
    }
}
