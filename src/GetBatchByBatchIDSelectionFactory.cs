/*
 * Builds the "GetBatchByBatchID" stored-procedure command with a single Int64 batch ID, and maps
 * that one parameter name back to the BatchID property.
 */
using System;
using System.Data;
using System.Data.Common;
using System.Globalization;
using BraveNor.LIMS.DAL.DataAccess.Generic;
using Microsoft.Practices.EnterpriseLibrary.Data;

namespace BraveNor.LIMS.DAL.DataAccess
{
    internal sealed class GetBatchByBatchIDSelectionFactory : ISelectionFactory<long>, IDbToBusinessEntityNameMapper
    {
        #region Public Methods

        public DbCommand ConstructSelectCommand(Database db, long batchID)
        {
            var cmd = db.GetStoredProcCommand("GetBatchByBatchID");

            db.AddInParameter(cmd, "batchID", DbType.Int64, batchID);

            return cmd;
        }

        public string MapDbParameterToBusinessEntityProperty(string dbParameter)
        {
            // The comparison is ordinal and case-sensitive: "batchID" returns "BatchID", while
            // "BatchID" or null throws ArgumentException with the given text as paramName.
            if (dbParameter == "batchID")
                return "BatchID";
            throw (new System.ArgumentException(string.Format(CultureInfo.CurrentCulture, GenericResources.InvalidParameterName, new object[0]), dbParameter));
        }
        #endregion
    }

}
