/*
 * Builds the command for the stored procedure GetAllFromJobSamplePrepStatus with no parameters, so
 * the NullableIdentity argument has no effect on the query. The name mapper recognises no
 * parameter name and throws ArgumentException carrying the name it was given.
 */
using System;
using System.Data.Common;
using System.Transactions;
using Microsoft.Practices.EnterpriseLibrary.Data;
using BraveNor.LIMS.DAL.BusinessEntities;

namespace BraveNor.LIMS.DAL.DataAccess
{
    sealed class GetAllFromJobSamplePrepStatusSelectionFactory : ISelectionFactory<NullableIdentity>, IDbToBusinessEntityNameMapper
    {
        #region ISelectionFactory<NullableIdentity> Members

        public DbCommand ConstructSelectCommand(Database db, NullableIdentity nullableIdentity)
        {
            return db.GetStoredProcCommand("GetAllFromJobSamplePrepStatus");
        }

        #endregion

        #region IDbToBusinessEntityNameMapper Members

        public String MapDbParameterToBusinessEntityProperty(String dbParameter)
        {
            // The command has no parameters, so no name can be translated; every call throws.
            throw new ArgumentException(dbParameter);
        }

        #endregion
    }
}
