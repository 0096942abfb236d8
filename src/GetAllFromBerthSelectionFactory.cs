/*
 * Builds the parameterless GetAllFromBerth stored-procedure command; the NullableIdentity argument
 * is never read.
 */
using System;
using System.Data.Common;
using Microsoft.Practices.EnterpriseLibrary.Data;

namespace BraveNor.LIMS.DAL.DataAccess
{
    internal sealed class GetAllFromBerthSelectionFactory : ISelectionFactory<NullableIdentity>, IDbToBusinessEntityNameMapper
    {
        #region ISelectionFactory<NullableIdentity> Members

          public DbCommand ConstructSelectCommand(Database db, NullableIdentity nullableIdentity)
          {
             return db.GetStoredProcCommand("GetAllFromBerth");

          }

        #endregion

        #region IDbToBusinessEntityNameMapper Members

        public String MapDbParameterToBusinessEntityProperty(String dbParameter)
        {
            // The command has no parameters, so no reported name can match, and every name raises
            // ArgumentException with the name as its message.
            throw new ArgumentException(dbParameter);
        }

        #endregion

        public GetAllFromBerthSelectionFactory()
        {
        }
    }
}
