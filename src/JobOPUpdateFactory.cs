/*
 * Builds the UpdateJobOP stored procedure command from a JobOP entity and maps the procedure's
 * parameter names back to property names for the repository's error handler. It sends the same
 * sixteen parameters as the insert factory, in the same order and with the same null handling. The
 * two files must therefore change together when a JobOP field is added to or removed from the
 * procedures. Unlike the insert factory, it has no step that writes anything back to the entity.
 */
using System;
using System.Data;
using System.Globalization;
using BraveNor.LIMS.DAL.BusinessEntities;
using Microsoft.Practices.EnterpriseLibrary.Data;

namespace BraveNor.LIMS.DAL.DataAccess
{
    internal class JobOPUpdateFactory : IDbToBusinessEntityNameMapper,
                                      IUpdateFactory<JobOP>
    {
        public JobOPUpdateFactory()
        {
        }
        /// <summary>
        /// Adds every parameter on each call, whether or not the field changed, so the procedure
        /// always gets all of them. The entity itself is only read.
        /// </summary>
        public System.Data.Common.DbCommand ConstructUpdateCommand(Database db, JobOP jobOP)
        {
            var updateCommand = db.GetStoredProcCommand("UpdateJobOP");
            // jobID is added with no null check, unlike the optional fields that follow.
            db.AddInParameter(updateCommand, "jobID", DbType.Int64, jobOP.JobID);
            // A null field uses the AddInParameter overload without a value and a set field uses
            // the one with a value. The name and DbType stay identical in both branches, so the
            // procedure always receives all sixteen parameters.
            if (jobOP.OperationType == null)
            {
                db.AddInParameter(updateCommand, "operationType", DbType.String);
            }
            else
            {
                db.AddInParameter(updateCommand, "operationType", DbType.String, jobOP.OperationType);
            }
            if (jobOP.JobCoordinator == null)
            {
                db.AddInParameter(updateCommand, "jobCoordinator", DbType.String);
            }
            else
            {
                db.AddInParameter(updateCommand, "jobCoordinator", DbType.String, jobOP.JobCoordinator);
            }
            if (jobOP.CoordinatorEmail == null)
            {
                db.AddInParameter(updateCommand, "coordinatorEmail", DbType.String);
            }
            else
            {
                db.AddInParameter(updateCommand, "coordinatorEmail", DbType.String, jobOP.CoordinatorEmail);
            }
            if (jobOP.OvertimeApproved == null)
            {
                db.AddInParameter(updateCommand, "overtimeApproved", DbType.Boolean);
            }
            else
            {
                db.AddInParameter(updateCommand, "overtimeApproved", DbType.Boolean, jobOP.OvertimeApproved);
            }
            if (jobOP.OvertimeApprovalBy == null)
            {
                db.AddInParameter(updateCommand, "overtimeApprovalBy", DbType.String);
            }
            else
            {
                db.AddInParameter(updateCommand, "overtimeApprovalBy", DbType.String, jobOP.OvertimeApprovalBy);
            }
            if (jobOP.OvertimeCharged == null)
            {
                db.AddInParameter(updateCommand, "overtimeCharged", DbType.Boolean);
            }
            else
            {
                db.AddInParameter(updateCommand, "overtimeCharged", DbType.Boolean, jobOP.OvertimeCharged);
            }
            if (jobOP.Flags == null)
            {
                db.AddInParameter(updateCommand, "flags", DbType.Int32);
            }
            else
            {
                db.AddInParameter(updateCommand, "flags", DbType.Int32, jobOP.Flags);
            }
            // CreatedOn and CreatedBy are sent on update as well, taken from the entity as it
            // stands. A JobOP that lacks them passes them to the procedure as parameters without
            // values.
            if (jobOP.CreatedOn == null)
            {
                db.AddInParameter(updateCommand, "createdOn", DbType.DateTime);
            }
            else
            {
                db.AddInParameter(updateCommand, "createdOn", DbType.DateTime, jobOP.CreatedOn);
            }
            if (jobOP.CreatedBy == null)
            {
                db.AddInParameter(updateCommand, "createdBy", DbType.String);
            }
            else
            {
                db.AddInParameter(updateCommand, "createdBy", DbType.String, jobOP.CreatedBy);
            }
            if (jobOP.LastUpdatedOn == null)
            {
                db.AddInParameter(updateCommand, "lastUpdatedOn", DbType.DateTime);
            }
            else
            {
                db.AddInParameter(updateCommand, "lastUpdatedOn", DbType.DateTime, jobOP.LastUpdatedOn);
            }
            if (jobOP.LastUpdatedBy == null)
            {
                db.AddInParameter(updateCommand, "lastUpdatedBy", DbType.String);
            }
            else
            {
                db.AddInParameter(updateCommand, "lastUpdatedBy", DbType.String, jobOP.LastUpdatedBy);
            }
            // The last four fields skip the null check and go straight to the overload that takes
            // a value. AlterationCounter is typed Int16 here, as it is in the insert command.
            db.AddInParameter(updateCommand, "sampleTiming", DbType.String, jobOP.SampleTiming);
            db.AddInParameter(updateCommand, "alterationCounter", DbType.Int16, jobOP.AlterationCounter);
            db.AddInParameter(updateCommand, "isRoutineJob", DbType.Boolean, jobOP.IsRoutineJob);
            db.AddInParameter(updateCommand, "expectedDate2", DbType.DateTime, jobOP.ExpectedDate2);
            return updateCommand;
        }
        /// <summary>
        /// Uses the same exact, case-sensitive mapping as the insert factory, with sixteen known
        /// names. Anything else, including a case variant such as "JobID", throws ArgumentException
        /// with the name as ParamName, which then replaces the validation exception in the
        /// repository.
        /// </summary>
        public string MapDbParameterToBusinessEntityProperty(string dbParameter)
        {
            switch (dbParameter)
            {
                case "jobID":
                    return "JobID";
                case "operationType":
                    return "OperationType";
                case "jobCoordinator":
                    return "JobCoordinator";
                case "coordinatorEmail":
                    return "CoordinatorEmail";
                case "overtimeApproved":
                    return "OvertimeApproved";
                case "overtimeApprovalBy":
                    return "OvertimeApprovalBy";
                case "overtimeCharged":
                    return "OvertimeCharged";
                case "flags":
                    return "Flags";
                case "createdOn":
                    return "CreatedOn";
                case "createdBy":
                    return "CreatedBy";
                case "lastUpdatedOn":
                    return "LastUpdatedOn";
                case "lastUpdatedBy":
                    return "LastUpdatedBy";
                case "sampleTiming":
                    return "SampleTiming";
                case "alterationCounter":
                    return "AlterationCounter";
                case "isRoutineJob":
                    return "IsRoutineJob";
                case "expectedDate2":
                    return "ExpectedDate2";
                default:
                    // The format call has no arguments, so the resource text is used unchanged and
                    // only ParamName identifies the rejected name.
                    throw new ArgumentException(
                        string.Format(
                            CultureInfo.CurrentCulture,
                            Generic.GenericResources.InvalidParameterName),
                        dbParameter);
            }
        }
    }
}
