/*
 * Builds the command for the GetJobTrackingWorkflowDetailByJobID stored procedure, bound to one
 * job ID, and maps that procedure's parameter name back for error reporting.
 */
using System;
using System.Data;
using System.Data.Common;
using Microsoft.Practices.EnterpriseLibrary.Data;

namespace BraveNor.LIMS.DAL.DataAccess
{
    internal class GetJobTrackingWorkflowDetailByJobIDSelectionFactory : ISelectionFactory<long>, IDbToBusinessEntityNameMapper
    {
        #region ISelectionFactory<long> Members

        public GetJobTrackingWorkflowDetailByJobIDSelectionFactory()
        {
        }

        public DbCommand ConstructSelectCommand(Database db, long JobID)
        {
            DbCommand command = db.GetStoredProcCommand("GetJobTrackingWorkflowDetailByJobID");
            // The job ID is bound as a 64-bit parameter named JobID.
            db.AddInParameter(command, "JobID", DbType.Int64, JobID);
            return command;
        }

        #endregion

        #region IDbToBusinessEntityNameMapper Members

        public string MapDbParameterToBusinessEntityProperty(string dbParameter)
        {
            // JobID is the only known name and comes back unchanged; any other name throws an
            // ArgumentException.
            switch (dbParameter)
            {
                case "JobID":
                    return "JobID";
            }
            throw new ArgumentException(dbParameter);
        }

        #endregion
    }
}
