/*
 * Builds the command for the GetAllFromRollover stored procedure, which takes no parameters, so
 * the NullableIdentity argument is not read.
 */
using System.Data.Common;
using global::System;
using Microsoft.Practices.EnterpriseLibrary.Data;

namespace BraveNor.LIMS.DAL.DataAccess
{
    internal sealed class GetAllFromRolloverSelectionFactory : ISelectionFactory<NullableIdentity>, IDbToBusinessEntityNameMapper
    {
        public GetAllFromRolloverSelectionFactory()
        {        
        }

        public DbCommand ConstructSelectCommand(Database db , NullableIdentity nullableIdentity )
        {        
            return db.GetStoredProcCommand("GetAllFromRollover");
        }
      
        public string MapDbParameterToBusinessEntityProperty(string dbParameter)
        {
            // No name maps here, so a procedure validation error reaches the caller as this
            // ArgumentException.
            throw new ArgumentException(dbParameter);
        }
    }
}
