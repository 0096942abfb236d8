/*
 * Builds the command that fetches one PrepLog by its key through the "GetPrepLogByPrepLogID"
 * stored procedure. It maps that procedure's one parameter name back when the repository reports a
 * validation error.
 */
using System;
using System.Data;
using System.Data.Common;
using Microsoft.Practices.EnterpriseLibrary.Data;
using BraveNor.LIMS.DAL.DataAccess.Generic;
namespace BraveNor.LIMS.DAL.DataAccess
{
    sealed class GetPrepLogByPrepLogIDSelectionFactory : ISelectionFactory<int>, IDbToBusinessEntityNameMapper
    {
        #region ISelectionFactory<Int32> Members

        public DbCommand ConstructSelectCommand(Database db, int prepLogID)
        {
            DbCommand dbCommand = db.GetStoredProcCommand("GetPrepLogByPrepLogID");
            // The parameter name must match the stored procedure's parameter and the case label
            // below, because validation messages are matched on it.
            db.AddInParameter(dbCommand, "prepLogID", DbType.Int32, prepLogID);

            return dbCommand;
        }

        #endregion

        #region IDbToBusinessEntityNameMapper Members

        public string MapDbParameterToBusinessEntityProperty(string dbParameter)
        {
            switch (dbParameter)
            {
                case "prepLogID":
                    // Map dbParameter named "prepLogID" as Property called "prepLogID";
                    return "prepLogID";
                // Any other name has no mapping here; the exception carries the unknown name as
                // its message.
                default:
				throw new ArgumentException(dbParameter);
            }
        }

        #endregion
    }
}
