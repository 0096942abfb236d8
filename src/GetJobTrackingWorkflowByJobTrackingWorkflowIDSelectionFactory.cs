/*
 * Builds the command that fetches one job tracking workflow by its ID through a stored procedure,
 * and maps that procedure's one parameter name back for error reporting.
 */
using System;
using System.Data.Common;
using Microsoft.Practices.EnterpriseLibrary.Data;

namespace BraveNor.LIMS.DAL.DataAccess
{
    internal sealed class GetJobTrackingWorkflowByJobTrackingWorkflowIDSelectionFactory : ISelectionFactory<long>, IDbToBusinessEntityNameMapper
    {
        #region ISelectionFactory<long> Members

        public GetJobTrackingWorkflowByJobTrackingWorkflowIDSelectionFactory()
        {

        }

        public DbCommand ConstructSelectCommand(Database db, long jobTrackingWorkflowID)
        {
            DbCommand command = db.GetStoredProcCommand("GetJobTrackingWorkflowByJobTrackingWorkflowID");
            // The 64-bit ID is bound as the parameter jobTrackingWorkflowID, and this name must
            // match the procedure's parameter.
            db.AddInParameter(command, "jobTrackingWorkflowID", System.Data.DbType.Int64, jobTrackingWorkflowID);
            return command;
        }
        #endregion

        #region IDbToBusinessEntityNameMapper Members

        public string MapDbParameterToBusinessEntityProperty(string dbParameter)
        {
            // Only jobTrackingWorkflowID is known, and it comes back unchanged in its lower-case
            // form; any other name throws an ArgumentException.
            switch (dbParameter)
            {
                case "jobTrackingWorkflowID":
                    return "jobTrackingWorkflowID";
            }
            throw new ArgumentException(dbParameter);
        }

        #endregion
    }

}
