/*
 * Builds the command that deletes one job tracking workflow detail by its ID through the
 * DeleteJobTrackingWorkflowDetail stored procedure, and maps the procedure's parameter name for
 * error reporting.
 */
using System;
using System.Data;
using System.Data.Common;
using Microsoft.Practices.EnterpriseLibrary.Data;

namespace BraveNor.LIMS.DAL.DataAccess
{
    internal sealed class JobTrackingWorkflowDetailDeleteFactory : IDeleteFactory<long>, IDbToBusinessEntityNameMapper
    {
        #region IDeleteFactory<long> Members

        public JobTrackingWorkflowDetailDeleteFactory()
        {
        }

        public DbCommand ConstructDeleteCommand(Database db, long JobTrackingWorkflowDetailID)
        {
            DbCommand command = db.GetStoredProcCommand("DeleteJobTrackingWorkflowDetail");
            // The ID is bound as a 64-bit parameter named JobTrackingWorkflowDetailID.
            db.AddInParameter(command, "JobTrackingWorkflowDetailID", DbType.Int64, JobTrackingWorkflowDetailID);
            return command;
        }

        #endregion

        #region IDbToBusinessEntityNameMapper Members

        public string MapDbParameterToBusinessEntityProperty(string dbParameter)
        {
            // Only that parameter name is known, and it maps to itself; any other name throws an
            // ArgumentException.
            switch (dbParameter)
            {
                case "JobTrackingWorkflowDetailID":
                    return "JobTrackingWorkflowDetailID";
            }
            throw new ArgumentException(dbParameter);
        }

        #endregion
    }
}
