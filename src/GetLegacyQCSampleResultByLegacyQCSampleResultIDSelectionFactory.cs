/*
 * Creates the command for GetLegacyQCSampleResultByLegacyQCSampleResultID with one Int64 input
 * parameter, and maps that parameter name back for validation messages.
 */
using System;
using Microsoft.Practices.EnterpriseLibrary.Data;
using System.Data;
using System.Data.Common;

namespace BraveNor.LIMS.DAL.DataAccess
{
    internal sealed class GetLegacyQCSampleResultByLegacyQCSampleResultIDSelectionFactory : ISelectionFactory<Int64>, IDbToBusinessEntityNameMapper
    {
        #region ISelectionFactory<long> Members

        public System.Data.Common.DbCommand ConstructSelectCommand(Database db, long legacyQCSampleResultID)
        {
            var command = db.GetStoredProcCommand("GetLegacyQCSampleResultByLegacyQCSampleResultID");

            // The name legacyQCSampleResultID has to match the procedure's parameter, and the
            // value is passed through as given.
            db.AddInParameter(command, "legacyQCSampleResultID", DbType.Int64, legacyQCSampleResultID);

            return command;
        }

        public string MapDbParameterToBusinessEntityProperty(string dbParameter)
        {
            switch (dbParameter)
            {
                // The parameter name itself is returned, not the PascalCase property name, and
                // unknown names throw ArgumentException.
                case "legacyQCSampleResultID": return "legacyQCSampleResultID";
                default: throw new ArgumentException(dbParameter);
            }
        }

        #endregion
    }
}
