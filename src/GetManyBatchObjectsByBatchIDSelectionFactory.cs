/*
 * Builds the GetManyBatchObjectsByBatchID command with one string parameter that holds a
 * comma-separated list of batch IDs, such as "3,7,12", as built by the repository.
 */
using Microsoft.Practices.EnterpriseLibrary.Data;
using System;
using System.Data.Common;
using System.Data.SqlClient;

namespace BraveNor.LIMS.DAL.DataAccess
{
    internal sealed class GetManyBatchObjectsByBatchIDSelectionFactory : ISelectionFactory<string>, IDbToBusinessEntityNameMapper
    {
        #region ISelectionFactory<string> Members
        public DbCommand ConstructSelectCommand(Database db, string batchIDs)
        {
            DbCommand storedProcCommand = db.GetStoredProcCommand("GetManyBatchObjectsByBatchID");
            // The parameter is created directly as a SqlParameter named with the '@' prefix,
            // instead of through db.AddInParameter. Its SQL type is therefore inferred from the
            // string value, and this works only when the command is a SqlCommand.
            storedProcCommand.Parameters.Add(new SqlParameter("@batchIDs", batchIDs));
            return storedProcCommand;
        }
        /// <summary>
        /// Accepts 'batchIDs' without the '@' prefix used when the parameter is created, and
        /// returns it unchanged. Any other name throws ArgumentException with the name as the
        /// message.
        /// </summary>
        public string MapDbParameterToBusinessEntityProperty(string dbParameter)
        {
            if (dbParameter == "batchIDs")
            {
                return "batchIDs";
            }
            throw new ArgumentException(dbParameter);
        }
        #endregion
    }
}
