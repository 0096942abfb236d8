/*
 * Builds the parameterless stored procedure call that fetches every SpecType row; the identity
 * argument is not used.
 */
using System;
using System.Data.Common;
using BraveNor.LIMS.DAL.DataAccess.Generic;
using Microsoft.Practices.EnterpriseLibrary.Data;

namespace BraveNor.LIMS.DAL.DataAccess
{
    internal sealed class GetAllFromSpecTypeSelectionFactory :
        ISelectionFactory<NullableIdentity>,
        IDbToBusinessEntityNameMapper
    {
        public DbCommand ConstructSelectCommand(Database db, NullableIdentity nullableIdentity)
        {
            return db.GetStoredProcCommand("GetAllFromSpecType");
        }

        public string MapDbParameterToBusinessEntityProperty(string dbParameter)
        {
            // Every parameter name is rejected, with the name itself as the exception message
            // instead of a formatted resource string.
            throw new ArgumentException(dbParameter);
        }
    }
}
