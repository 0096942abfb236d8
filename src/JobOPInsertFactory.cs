/*
 * Builds the InsertJobOP stored procedure command from a JobOP entity and writes an id back onto
 * the entity through SetNewID. It also maps procedure parameter names to property names for error
 * reporting. The repository's Add passes this factory to the inherited Add, and to
 * HandleSqlException if SQL Server raises an error. The command's parameter names and the mapper's
 * case labels are the same sixteen strings, so renaming one side means renaming the other.
 */
using System;
using System.Data;
using System.Data.Common;
using System.Globalization;
using BraveNor.LIMS.DAL.BusinessEntities;
using Microsoft.Practices.EnterpriseLibrary.Data;

namespace BraveNor.LIMS.DAL.DataAccess
{
    internal sealed class JobOPInsertFactory : IDbToBusinessEntityNameMapper,
                                             IInsertFactory<JobOP>
    {
        public JobOPInsertFactory()
        {
        }
        /// <summary>
        /// Adds sixteen input parameters in a fixed order and returns the command without running
        /// it. It reads the entity but does not change it.
        /// </summary>
        public System.Data.Common.DbCommand ConstructInsertCommand(Database db, JobOP jobOP)
        {
            var insertCommand = db.GetStoredProcCommand("InsertJobOP");
            db.AddInParameter(insertCommand, "jobID", DbType.Int64, jobOP.JobID);
            // For each nullable field, a null value uses the AddInParameter overload without a
            // value argument and a non-null value uses the one with it. Both branches use the same
            // name and DbType, so the command always carries the full parameter list.
            if (jobOP.OperationType == null)
            {
                db.AddInParameter(insertCommand, "operationType", DbType.String);
            }
            else
            {
                db.AddInParameter(insertCommand, "operationType", DbType.String, jobOP.OperationType);
            }
            if (jobOP.JobCoordinator == null)
            {
                db.AddInParameter(insertCommand, "jobCoordinator", DbType.String);
            }
            else
            {
                db.AddInParameter(insertCommand, "jobCoordinator", DbType.String, jobOP.JobCoordinator);
            }
            if (jobOP.CoordinatorEmail == null)
            {
                db.AddInParameter(insertCommand, "coordinatorEmail", DbType.String);
            }
            else
            {
                db.AddInParameter(insertCommand, "coordinatorEmail", DbType.String, jobOP.CoordinatorEmail);
            }
            if (jobOP.OvertimeApproved == null)
            {
                db.AddInParameter(insertCommand, "overtimeApproved", DbType.Boolean);
            }
            else
            {
                db.AddInParameter(insertCommand, "overtimeApproved", DbType.Boolean, jobOP.OvertimeApproved);
            }
            if (jobOP.OvertimeApprovalBy == null)
            {
                db.AddInParameter(insertCommand, "overtimeApprovalBy", DbType.String);
            }
            else
            {
                db.AddInParameter(insertCommand, "overtimeApprovalBy", DbType.String, jobOP.OvertimeApprovalBy);
            }
            if (jobOP.OvertimeCharged == null)
            {
                db.AddInParameter(insertCommand, "overtimeCharged", DbType.Boolean);
            }
            else
            {
                db.AddInParameter(insertCommand, "overtimeCharged", DbType.Boolean, jobOP.OvertimeCharged);
            }
            if (jobOP.Flags == null)
            {
                db.AddInParameter(insertCommand, "flags", DbType.Int32);
            }
            else
            {
                db.AddInParameter(insertCommand, "flags", DbType.Int32, jobOP.Flags);
            }
            // The audit fields CreatedOn, CreatedBy, LastUpdatedOn and LastUpdatedBy are sent
            // exactly as the entity holds them. Nothing here fills them in, so an unset one
            // reaches the procedure as a parameter without a value.
            if (jobOP.CreatedOn == null)
            {
                db.AddInParameter(insertCommand, "createdOn", DbType.DateTime);
            }
            else
            {
                db.AddInParameter(insertCommand, "createdOn", DbType.DateTime, jobOP.CreatedOn);
            }
            if (jobOP.CreatedBy == null)
            {
                db.AddInParameter(insertCommand, "createdBy", DbType.String);
            }
            else
            {
                db.AddInParameter(insertCommand, "createdBy", DbType.String, jobOP.CreatedBy);
            }
            if (jobOP.LastUpdatedOn == null)
            {
                db.AddInParameter(insertCommand, "lastUpdatedOn", DbType.DateTime);
            }
            else
            {
                db.AddInParameter(insertCommand, "lastUpdatedOn", DbType.DateTime, jobOP.LastUpdatedOn);
            }
            if (jobOP.LastUpdatedBy == null)
            {
                db.AddInParameter(insertCommand, "lastUpdatedBy", DbType.String);
            }
            else
            {
                db.AddInParameter(insertCommand, "lastUpdatedBy", DbType.String, jobOP.LastUpdatedBy);
            }
            // These four fields skip the null check and go straight into the overload that takes a
            // value.
            db.AddInParameter(insertCommand, "sampleTiming", DbType.String, jobOP.SampleTiming);
            db.AddInParameter(insertCommand, "alterationCounter", DbType.Int16, jobOP.AlterationCounter);
            db.AddInParameter(insertCommand, "isRoutineJob", DbType.Boolean, jobOP.IsRoutineJob);
            db.AddInParameter(insertCommand, "expectedDate2", DbType.DateTime, jobOP.ExpectedDate2);
            return insertCommand;

        }
        /// <summary>
        /// Reads the JobID parameter from the command after it has run and stores it on the same
        /// entity. It must be given the command this factory built, after execution, so the
        /// parameter holds the database's value.
        /// </summary>
        public void SetNewID(Database db, DbCommand command, JobOP jobOP)
        {
            // The unboxing cast needs the parameter value to be a boxed Int64. DBNull or any other
            // numeric type throws InvalidCastException here.
            var newID = (Int64)db.GetParameterValue(command, "JobID");
            jobOP.JobID = newID;

        }
        /// <summary>
        /// Maps a parameter name reported by the procedure to its property name by exact,
        /// case-sensitive match. For example, "jobID" maps to "JobID", but "JobID" falls to the
        /// default and throws ArgumentException with the name as ParamName.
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
                    throw new ArgumentException(
                        string.Format(
                            CultureInfo.CurrentCulture,
                            Generic.GenericResources.InvalidParameterName),
                        dbParameter);
            }
        }
    }
}
