/*
 * Builds the update command for an existing JobTrackingWorkflowDetail through the
 * UpdateJobTrackingWorkflowDetail stored procedure, and maps its parameter names to property names
 * for error reporting. It binds the same seven parameter names as the insert factory, but here the
 * detail ID is an input, so the entity must already carry the ID of the row to change.
 */
using System;
using System.Data;
using System.Data.Common;
using Microsoft.Practices.EnterpriseLibrary.Data;
using BraveNor.LIMS.DAL.BusinessEntities;

namespace BraveNor.LIMS.DAL.DataAccess
{
    internal class JobTrackingWorkflowDetailUpdateFactory : IDbToBusinessEntityNameMapper, IUpdateFactory<JobTrackingWorkflowDetail>
    {
        #region IUpdateFactory<JobTrackingWorkflowDetail> Members

        public JobTrackingWorkflowDetailUpdateFactory()
        {
        }

        public DbCommand ConstructUpdateCommand(Database db, JobTrackingWorkflowDetail JobTrackingWorkflowDetail)
        {
            DbCommand command = db.GetStoredProcCommand("UpdateJobTrackingWorkflowDetail");
            db.AddInParameter(command, "isValid", DbType.Boolean, JobTrackingWorkflowDetail.IsValid);
            // The existing ID selects the row; unlike the insert, there is no output parameter and
            // nothing is written back to the entity.
            db.AddInParameter(command, "jobTrackingWorkflowDetailID", DbType.Int64, JobTrackingWorkflowDetail.JobTrackingWorkflowDetailID);
            db.AddInParameter(command, "jobTrackingWorkflowID", DbType.Int64, JobTrackingWorkflowDetail.JobTrackingWorkflowID);
            db.AddInParameter(command, "statusID", DbType.Int32, JobTrackingWorkflowDetail.StatusID);
            // A null UpdatedBy or UpdatedOn is added through the overload that supplies no value.
            if (JobTrackingWorkflowDetail.UpdatedBy == null)
                db.AddInParameter(command, "updatedBy", DbType.String);
            else
                db.AddInParameter(command, "updatedBy", DbType.String, JobTrackingWorkflowDetail.UpdatedBy);
            if (JobTrackingWorkflowDetail.UpdatedOn == null)
                db.AddInParameter(command, "updatedOn", DbType.DateTime);
            else
                db.AddInParameter(command, "updatedOn", DbType.DateTime, JobTrackingWorkflowDetail.UpdatedOn);
            // Flag is sent with GetValueOrDefault, so a null Flag is sent as 0; for example, null
            // gives 0 and 2 gives 2.
            db.AddInParameter(command, "flag", DbType.Int32,  JobTrackingWorkflowDetail.Flag.GetValueOrDefault());
            return command;
        }

        #endregion

        #region IDbToBusinessEntityNameMapper Members

        /// <summary>
        /// The cases are keyed the same way as the insert factory, by the lower-case names the
        /// command uses.
        /// </summary>
        public string MapDbParameterToBusinessEntityProperty(string dbParameter)
        {
            // There are seven cases, one for each parameter that ConstructUpdateCommand adds, and
            // each returns the Pascal-case property name; an unknown name throws an
            // ArgumentException.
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
