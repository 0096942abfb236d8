/*
 * Builds the command for the stored procedure GetAllFromMill with no parameters, for
 * MillRepository.GetAllFromMill. The name mapper recognises no parameter name and throws
 * ArgumentException carrying the name it was given.
 */
using System;
using System.Data.Common;
using System.Transactions;
using Microsoft.Practices.EnterpriseLibrary.Data;
using BraveNor.LIMS.DAL.BusinessEntities;

namespace BraveNor.LIMS.DAL.DataAccess
{
    sealed class GetAllFromMillSelectionFactory : ISelectionFactory<NullableIdentity>, IDbToBusinessEntityNameMapper
    {
        #region ISelectionFactory<NullableIdentity> Members

        public DbCommand ConstructSelectCommand(Database db, NullableIdentity nullableIdentity)
        {
            return db.GetStoredProcCommand("GetAllFromMill");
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
