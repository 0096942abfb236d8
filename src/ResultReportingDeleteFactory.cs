/*
 * Builds the DeleteResultReporting call for a single row, sending the method's resultID argument
 * as the 64-bit resultReportingID parameter. The repository's Remove(long) uses it. The mapper
 * returns resultID unchanged and throws ArgumentException for any other name.
 */
using System;
using System.Data.Common;
using Microsoft.Practices.EnterpriseLibrary.Data;

namespace BraveNor.LIMS.DAL.DataAccess
{
    internal sealed class ResultReportingDeleteFactory : IDeleteFactory<long>, IDbToBusinessEntityNameMapper
    {
        #region IDeleteFactory<long> Members

        public DbCommand ConstructDeleteCommand(Database db, long resultID)
        {
            DbCommand command = db.GetStoredProcCommand("DeleteResultReporting");
            db.AddInParameter(command, "resultReportingID", System.Data.DbType.Int64, resultID);

            return command;
        }

        #endregion

        #region IDbToBusinessEntityNameMapper Members

        public string MapDbParameterToBusinessEntityProperty(string dbParameter)
        {
            switch (dbParameter)
            {
                case "resultID":
                    return "resultID";
                default:
                    throw new ArgumentException(dbParameter);
            }
        }
        #endregion
    }
}
