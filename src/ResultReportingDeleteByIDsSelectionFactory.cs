/*
 * Builds the DeleteResultReportingByResultReportingIDs call, passing the whole ID list as one
 * String parameter named ResultReportingIDs; this code neither splits nor checks it. The mapper
 * accepts only resultIDs, which it maps to ResultIDs, and throws ArgumentException for any other
 * name.
 */
using System;
using System.Data.Common;
using Microsoft.Practices.EnterpriseLibrary.Data;

namespace BraveNor.LIMS.DAL.DataAccess
{
    internal class ResultReportingDeleteByIDsSelectionFactory : IDeleteFactory<string>, IDbToBusinessEntityNameMapper
    {
        #region IDeleteFactory<string> Members
        public DbCommand ConstructDeleteCommand(Database db, string ids)
        {
            DbCommand command = db.GetStoredProcCommand("DeleteResultReportingByResultReportingIDs");
            db.AddInParameter(command, "ResultReportingIDs", System.Data.DbType.String, ids);
            return command;
        }
        #endregion

        #region IDbToBusinessEntityNameMapper Members

        public string MapDbParameterToBusinessEntityProperty(string dbParameter)
        {
            switch (dbParameter)
            {
                case "resultIDs":
                    return "ResultIDs";
                default:
                    throw new ArgumentException(dbParameter);
            }
        }
        #endregion
    }
}
