/*
 * Builds the call to the GetResultReportingByResultReportingID stored procedure, sending the key
 * as a 64-bit resultReportingID input parameter. The repository's single-row lookup uses this
 * factory. Its mapper accepts only resultID, which it returns unchanged, and throws
 * ArgumentException with the name for anything else.
 */
using System;
using System.Data.Common;
using Microsoft.Practices.EnterpriseLibrary.Data;

namespace BraveNor.LIMS.DAL.DataAccess
{
    internal sealed class GetResultReportingByResultReportingIDSelectionFactory : ISelectionFactory<long>, IDbToBusinessEntityNameMapper
    {
        #region ISelectionFactory<long> Members

        public DbCommand ConstructSelectCommand(Database db, long resultReportingID)
        {
            DbCommand command = db.GetStoredProcCommand("GetResultReportingByResultReportingID");
            db.AddInParameter(command, "resultReportingID", System.Data.DbType.Int64, resultReportingID);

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
