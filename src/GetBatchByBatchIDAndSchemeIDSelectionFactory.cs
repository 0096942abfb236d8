/*
 * Builds the "GetBatchByBatchIDAndSchemeID" stored-procedure command from a search identity
 * carrying a batch ID and a scheme ID, and maps those two parameter names back to the identity's
 * property names.
 */
using System;
using System.Data;
using System.Data.Common;
using System.Globalization;
using BraveNor.LIMS.DAL.DataAccess.Generic;
using Microsoft.Practices.EnterpriseLibrary.Data;

namespace BraveNor.LIMS.DAL.DataAccess
{
    internal sealed class GetBatchByBatchIDAndSchemeIDSelectionFactory : ISelectionFactory<GetBatchCustomSearchIdentity>, IDbToBusinessEntityNameMapper
    {
        #region Public Methods

        public DbCommand ConstructSelectCommand(Database db, GetBatchCustomSearchIdentity domainObject)
        {
            var cmd = db.GetStoredProcCommand("GetBatchByBatchIDAndSchemeID");

            // BatchID is sent as Int64 and SchemeID as Int32; a null domainObject throws
            // NullReferenceException here.
            db.AddInParameter(cmd, "batchID", DbType.Int64, domainObject.BatchID);
            db.AddInParameter(cmd, "schemeID", DbType.Int32, domainObject.SchemeID);

            return cmd;
        }

        public string MapDbParameterToBusinessEntityProperty(string dbParameter)
        {
            // Matching is case-sensitive: only "batchID" and "schemeID" succeed, while "BatchID"
            // or null falls through to the ArgumentException.
            switch (dbParameter)
            {
                case "batchID":
                    return "BatchID";
                case "schemeID":
                    return "SchemeID";
            }
            throw (new System.ArgumentException(string.Format(CultureInfo.CurrentCulture, GenericResources.InvalidParameterName, new object[0]), dbParameter));
        }
        #endregion
    }

}
