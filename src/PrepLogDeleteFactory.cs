/*
 * Builds the command that deletes one PrepLog through the "DeletePrepLog" stored procedure. It
 * maps that procedure's parameter name back when the repository turns a database validation error
 * into an exception.
 */
using System;
using System.Data;
using System.Data.Common;
using Microsoft.Practices.EnterpriseLibrary.Data;
using BraveNor.LIMS.DAL.DataAccess.Generic;
namespace BraveNor.LIMS.DAL.DataAccess
{
    sealed class PrepLogDeleteFactory : IDeleteFactory<int>, IDbToBusinessEntityNameMapper
    {
        #region IDeleteFactory Members

        public DbCommand ConstructDeleteCommand(Database db, int prepLogID)
        {
            DbCommand dbCommand = db.GetStoredProcCommand("DeletePrepLog");
            // Key of the row to delete; this name is the only case the mapper below accepts.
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
                // Unknown names raise ArgumentException with the name as its message.
                default:
				throw new ArgumentException(dbParameter);
            }
        }

        #endregion
    }
}
