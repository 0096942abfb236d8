/*
 * Builds the command that runs the GetAllFromStandardItem stored procedure with no parameters; the
 * NullableIdentity argument is never read.
 */
using System;
using System.Data.Common;
using Microsoft.Practices.EnterpriseLibrary.Data;

using BraveNor.LIMS.DAL.BusinessEntities;

namespace  BraveNor.LIMS.DAL.DataAccess
{
    internal sealed class GetAllFromStandardItemSelectionFactory : ISelectionFactory<NullableIdentity>, IDbToBusinessEntityNameMapper
    {
        #region ISelectionFactory<NullableIdentity> Members

        public DbCommand ConstructSelectCommand (Database db, NullableIdentity nullableIdentity)
        {
            return db.GetStoredProcCommand("GetAllFromStandardItem");
        }

        #endregion

        #region IDbToBusinessEntityNameMapper Members

        public string MapDbParameterToBusinessEntityProperty (string dbParameter)
        {
            // The command has no parameters to map, so every name throws an ArgumentException that
            // carries the name.
            throw new ArgumentException(dbParameter);
        }

        #endregion
    }
}
