/*
 * Builds the command that deletes one batch-object row by its key through the DeleteBatchObjects
 * stored procedure. It also maps that procedure's only parameter name for the repository's
 * handling of SQL validation errors.
 */
using Microsoft.Practices.EnterpriseLibrary.Data;
using System;
using System.Data;
using System.Data.Common;
using System.Data.SqlClient;
using System.Globalization;
using BraveNor.LIMS.DAL.DataAccess.Generic;

namespace BraveNor.LIMS.DAL.DataAccess
{
    internal sealed class BatchObjectsDeleteFactory : IDeleteFactory<long>, IDbToBusinessEntityNameMapper
    {
        #region IDeleteFactory<long> Members
        /// <summary>
        /// The key is sent as a single 64-bit input parameter. No output parameter is added, so
        /// nothing is read back after the delete runs.
        /// </summary>
        public DbCommand ConstructDeleteCommand(Database db, long batchObjectsID)
        {
            DbCommand storedProcCommand = db.GetStoredProcCommand("DeleteBatchObjects");
            db.AddInParameter(storedProcCommand, "batchObjectsID", DbType.Int64, batchObjectsID);
            return storedProcCommand;
        }
        /// <summary>
        /// Only 'batchObjectsID' is recognised, and it is returned unchanged. Any other name throws
        /// ArgumentException with that name as the parameter name.
        /// </summary>
        public string MapDbParameterToBusinessEntityProperty(string dbParameter)
        {
            if (dbParameter == "batchObjectsID")
            {
                return "batchObjectsID";
            }
            throw new ArgumentException(string.Format(CultureInfo.CurrentCulture, GenericResources.InvalidParameterName), dbParameter);
        }
        #endregion
    }
}
