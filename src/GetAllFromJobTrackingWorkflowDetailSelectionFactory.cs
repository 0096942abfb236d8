/*
 * Builds the command for the GetAllFromJobTrackingWorkflowDetail stored procedure, which takes no
 * parameters, so the NullableIdentity argument is not used.
 */
using Microsoft.Practices.EnterpriseLibrary.Data;
using System;
using System.Data.Common;

namespace BraveNor.LIMS.DAL.DataAccess
{
    internal sealed class GetAllFromJobTrackingWorkflowDetailSelectionFactory : ISelectionFactory<NullableIdentity>, IDbToBusinessEntityNameMapper
    {
        public GetAllFromJobTrackingWorkflowDetailSelectionFactory()
        {
        }

        public DbCommand ConstructSelectCommand(Database db, NullableIdentity nullableIdentity)
        {
            return db.GetStoredProcCommand("GetAllFromJobTrackingWorkflowDetail");
        }
        public string MapDbParameterToBusinessEntityProperty(string dbParameter)
        {
            // No parameter name is known here, so every name is rejected with an ArgumentException
            // whose message is that name.
            throw new ArgumentException(dbParameter);
        }
    }
}
