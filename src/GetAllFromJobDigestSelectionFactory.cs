/*
 * Builds the GetAllFromJobDigest stored procedure call, which has no parameters, and ignores the
 * NullableIdentity argument.
 */
using System;
using System.Data.Common;
using BraveNor.LIMS.DAL.DataAccess.Generic;
using Microsoft.Practices.EnterpriseLibrary.Data;

namespace BraveNor.LIMS.DAL.DataAccess
{
    /// <summary>
    /// Selection factory for selecting JobDigest objects.
    /// </summary>
    internal sealed class GetAllFromJobDigestSelectionFactory : ISelectionFactory<NullableIdentity>, IDbToBusinessEntityNameMapper
    {
        
        public DbCommand ConstructSelectCommand(Database db, NullableIdentity nullableIdentity)
        {
            return db.GetStoredProcCommand("GetAllFromJobDigest");
        }
        
        public string MapDbParameterToBusinessEntityProperty(string dbParameter)
        {
            // No parameter names are known here, so every name, including one parsed from a
            // database validation message, raises ArgumentException carrying that name.
            throw new ArgumentException(dbParameter);
        }
    }
}
