/*
 * Builds the command for the GetAllFromJobTrackingWorkflow stored procedure and supplies the name
 * mapping used when a database error is reported.
 */
using System;
using System.Data.Common;
using Microsoft.Practices.EnterpriseLibrary.Data;

namespace BraveNor.LIMS.DAL.DataAccess
{
    internal sealed class GetAllFromJobTrackingWorkflowSelectionFactory : ISelectionFactory<NullableIdentity>, IDbToBusinessEntityNameMapper
    {
        #region ISelectionFactory<NullableIdentity> Members

        public GetAllFromJobTrackingWorkflowSelectionFactory()
        {

        }

        public DbCommand ConstructSelectCommand(Database db, NullableIdentity nullableIdentity)
        {
            return db.GetStoredProcCommand("GetAllFromJobTrackingWorkflow");
        }
        #endregion

        #region IDbToBusinessEntityNameMapper Members

        public string MapDbParameterToBusinessEntityProperty(string dbParameter)
        {
            // No parameter name maps to a property here, so every name passed in ends in an
            // ArgumentException with that name as its message.
            throw new ArgumentException(dbParameter);
        }

        #endregion
    }

}
