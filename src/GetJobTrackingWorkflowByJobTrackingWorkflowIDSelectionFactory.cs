using System;
using System.Data.Common;
using Microsoft.Practices.EnterpriseLibrary.Data;

namespace BraveNor.LIMS.DAL.DataAccess
{
    /// <summary>
    /// Builds the lookup command for a single workflow.
    /// </summary>
    internal sealed class GetJobTrackingWorkflowByJobTrackingWorkflowIDSelectionFactory : ISelectionFactory<long>, IDbToBusinessEntityNameMapper
    {
        #region ISelectionFactory<long> Members

        public GetJobTrackingWorkflowByJobTrackingWorkflowIDSelectionFactory()
        {

        }

        public DbCommand ConstructSelectCommand(Database db, long jobTrackingWorkflowID)
        {
            // No jobTrackingWorkflowID parameter is added, so the argument is never sent to the
            // procedure.
            DbCommand command = db.GetStoredProcCommand("GetJobTrackingWorkflowByJobTrackingWorkflowID");
            return command;
        }
        #endregion

        #region IDbToBusinessEntityNameMapper Members

        /// <summary>
        /// The name is returned unchanged, in lower case.
        /// </summary>
        public string MapDbParameterToBusinessEntityProperty(string dbParameter)
        {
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
