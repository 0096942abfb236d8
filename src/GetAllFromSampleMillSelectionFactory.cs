/*
 * Builds the command for the stored procedure GetAllFromSampleMill with no parameters. The
 * NullableIdentity argument has no effect on it. The name mapper recognises no parameter name and
 * throws ArgumentException carrying the name it was given.
 */
using System;
using System.Data.Common;
using System.Transactions;
using Microsoft.Practices.EnterpriseLibrary.Data;
using BraveNor.LIMS.DAL.BusinessEntities;

namespace BraveNor.LIMS.DAL.DataAccess
{
    sealed class GetAllFromSampleMillSelectionFactory : ISelectionFactory<NullableIdentity>, IDbToBusinessEntityNameMapper
    {
        #region ISelectionFactory<NullableIdentity> Members

        public DbCommand ConstructSelectCommand(Database db, NullableIdentity nullableIdentity)
        {
            return db.GetStoredProcCommand("GetAllFromSampleMill");
        }

        #endregion

        #region IDbToBusinessEntityNameMapper Members

        public String MapDbParameterToBusinessEntityProperty(String dbParameter)
        {
            throw new ArgumentException(dbParameter);
        }

        #endregion
    }
}
