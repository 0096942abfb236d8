/*
 * Builds the insert command for a JobTrackingWorkflowDetail and, after the command has run, copies
 * the new ID back onto the entity. ConstructInsertCommand must come first, because SetNewID reads
 * the output parameter that it declares. The mapper turns the same parameter names into property
 * names for error reporting.
 */
using System;
using System.Data;
using System.Data.Common;
using Microsoft.Practices.EnterpriseLibrary.Data;
using BraveNor.LIMS.DAL.BusinessEntities;

namespace BraveNor.LIMS.DAL.DataAccess
{
    internal sealed class JobTrackingWorkflowDetailInsertFactory : IDbToBusinessEntityNameMapper, IInsertFactory<JobTrackingWorkflowDetail>
    {
        #region IInsertFactory<JobTrackingWorkflowDetail> Members

        public JobTrackingWorkflowDetailInsertFactory()
        {
        }

        public DbCommand ConstructInsertCommand(Database db, JobTrackingWorkflowDetail JobTrackingWorkflowDetail)
        {
            DbCommand command = db.GetStoredProcCommand("InsertJobTrackingWorkflowDetail");
            db.AddInParameter(command, "isValid", DbType.Boolean, JobTrackingWorkflowDetail.IsValid);
            // The new row's ID comes back through this output parameter, sized at 8 bytes for a
            // 64-bit value, and SetNewID reads it by the same name.
            db.AddOutParameter(command, "jobTrackingWorkflowDetailID", DbType.Int64, 8);
            db.AddInParameter(command, "jobTrackingWorkflowID", DbType.Int64, JobTrackingWorkflowDetail.JobTrackingWorkflowID);
            db.AddInParameter(command, "statusID", DbType.Int32, JobTrackingWorkflowDetail.StatusID);
            // When UpdatedBy is null, the overload without a value is used, so no value is set on
            // the parameter.
            if (JobTrackingWorkflowDetail.UpdatedBy == null)
                db.AddInParameter(command, "updatedBy", DbType.String);
            else
                db.AddInParameter(command, "updatedBy", DbType.String, JobTrackingWorkflowDetail.UpdatedBy);
            // UpdatedOn is handled the same way when it is null.
            if (JobTrackingWorkflowDetail.UpdatedOn == null)
                db.AddInParameter(command, "updatedOn", DbType.DateTime);
            else
                db.AddInParameter(command, "updatedOn", DbType.DateTime, JobTrackingWorkflowDetail.UpdatedOn);
            // A null Flag is sent as 0; for example, Flag = null binds flag = 0, while Flag = 4
            // binds 4.
            db.AddInParameter(command, "flag", DbType.Int32, JobTrackingWorkflowDetail.Flag.GetValueOrDefault());
            return command;
        }

        public void SetNewID(Database db, DbCommand command, JobTrackingWorkflowDetail JobTrackingWorkflowDetail)
        {
            // The cast to long needs the procedure to have set the output value, so this must run
            // after the command has executed.
            long idReturned = (long)db.GetParameterValue(command, "jobTrackingWorkflowDetailID");
            JobTrackingWorkflowDetail.JobTrackingWorkflowDetailID = idReturned;
        }

        #endregion

        #region IDbToBusinessEntityNameMapper Members

        /// <summary>
        /// The cases are keyed by the lower-case names the command uses.
        /// </summary>
        public string MapDbParameterToBusinessEntityProperty(string dbParameter)
        {
            switch (dbParameter)
            {
                case "isValid":
                    return "IsValid";
                case "jobTrackingWorkflowDetailID":
                    return "JobTrackingWorkflowDetailID";
                case "jobTrackingWorkflowID":
                    return "JobTrackingWorkflowID";
                case "statusID":
                    return "StatusID";
                case "updatedBy":
                    return "UpdatedBy";
                case "updatedOn":
                    return "UpdatedOn";
                case "flag":
                    return "Flag";
            }
            throw new ArgumentException(dbParameter);
        }

        #endregion
    }
}
