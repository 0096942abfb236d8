/*
 * Builds the command for GetJobTrackingWorkflowDetailByJobTrackingWorkflowDetailID with one input
 * parameter that holds the detail ID. It also maps that single parameter name back to its property
 * name for validation errors.
 */
using Microsoft.Practices.EnterpriseLibrary.Data;
using System;
using System.Data;
using System.Data.Common;

namespace BraveNor.LIMS.DAL.DataAccess
{
    internal sealed class GetJobTrackingWorkflowDetailByJobTrackingWorkflowDetailIDSelectionFactory : ISelectionFactory<long>, IDbToBusinessEntityNameMapper
    {
        public GetJobTrackingWorkflowDetailByJobTrackingWorkflowDetailIDSelectionFactory()
        {
        }

        public DbCommand ConstructSelectCommand(Database db, long JobTrackingWorkflowDetailID)
        {
            DbCommand dbCommand = db.GetStoredProcCommand("GetJobTrackingWorkflowDetailByJobTrackingWorkflowDetailID");
            db.AddInParameter(dbCommand, "jobTrackingWorkflowDetailID", DbType.Int32, JobTrackingWorkflowDetailID);
            return dbCommand;
        }
        public string MapDbParameterToBusinessEntityProperty(string dbParameter)
        {
            if (dbParameter == "jobTrackingWorkflowDetailID")
            {
                return "JobTrackingWorkflowDetailID";
            }

            // Any other name, including one that differs only in letter case, raises
            // ArgumentException with the name as its message.
            throw new ArgumentException(dbParameter);
        }
    }
}
