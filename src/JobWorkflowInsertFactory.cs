/*
 * Builds the stored-procedure command that inserts one job workflow row, and maps that procedure's
 * parameter names back to entity property names. ConstructInsertCommand adds one input parameter
 * for each entity field, plus an output parameter for the new key. SetNewID then reads that output
 * value from the same command and writes it onto the same entity.
 * MapDbParameterToBusinessEntityProperty lets the repository's error handler turn the parameter
 * name in a database validation message into the matching property name, so its cases must stay in
 * step with the parameter names added here.
 */
using System;
using System.Data;
using System.Data.Common;
using System.Globalization;
using BraveNor.LIMS.DAL.DataAccess.Generic;
using BraveNor.LIMS.DAL.BusinessEntities;
using Microsoft.Practices.EnterpriseLibrary.Data;

namespace BraveNor.LIMS.DAL.DataAccess
{
    /// <summary>
    /// Factory used for inserting new changes into the database.
    /// </summary>
    internal sealed class JobWorkflowInsertFactory:
        IInsertFactory<JobWorkflow>, IDbToBusinessEntityNameMapper
    {
        public JobWorkflowInsertFactory()
        { }
        /// <summary>
        /// Parameter names must match the procedure's declared parameters. Each optional field is
        /// checked for null first. A null value is added through the overload that takes no value,
        /// so the parameter is present but has no value assigned; otherwise the entity's value is
        /// passed.
        /// </summary>
        public DbCommand ConstructInsertCommand(Database db, JobWorkflow jobWorkflow)
        {
            DbCommand command = db.GetStoredProcCommand("InsertJobWorkflow");
            // WorkflowID, JobID and LocationID are added without a null check. JobID goes in as
            // Int64, while the other key fields are Int32.
            db.AddInParameter(command, "workflowID", System.Data.DbType.Int32, jobWorkflow.WorkflowID);
            db.AddInParameter(command, "jobID", System.Data.DbType.Int64, jobWorkflow.JobID);
            if (jobWorkflow.WorkflowName == null)
            {
                db.AddInParameter(command, "workflowName", System.Data.DbType.String);
            }
            else
            {
            db.AddInParameter(command, "workflowName", System.Data.DbType.String, jobWorkflow.WorkflowName);
            }
            if (jobWorkflow.ClientID == null)
            {
                db.AddInParameter(command, "clientID", System.Data.DbType.Int32);
            }
            else
            {
            db.AddInParameter(command, "clientID", System.Data.DbType.Int32, jobWorkflow.ClientID);
            }
            if (jobWorkflow.ProgramName == null)
            {
                db.AddInParameter(command, "programName", System.Data.DbType.String);
            }
            else
            {
            db.AddInParameter(command, "programName", System.Data.DbType.String, jobWorkflow.ProgramName);
            }
            if (jobWorkflow.Flags == null)
            {
                db.AddInParameter(command, "flags", System.Data.DbType.Int32);
            }
            else
            {
            db.AddInParameter(command, "flags", System.Data.DbType.Int32, jobWorkflow.Flags);
            }
            if (jobWorkflow.ApprovedBy == null)
            {
                db.AddInParameter(command, "approvedBy", System.Data.DbType.String);
            }
            else
            {
            db.AddInParameter(command, "approvedBy", System.Data.DbType.String, jobWorkflow.ApprovedBy);
            }
            if (jobWorkflow.ApprovedOn == null)
            {
                db.AddInParameter(command, "approvedOn", System.Data.DbType.DateTime);
            }
            else
            {
            db.AddInParameter(command, "approvedOn", System.Data.DbType.DateTime, jobWorkflow.ApprovedOn);
            }
            // LocationID is added with its value unconditionally, unlike the optional approval and
            // creation fields around it.
            db.AddInParameter(command, "locationID", System.Data.DbType.Int32, jobWorkflow.LocationID);
            if (jobWorkflow.CreatedBy == null)
            {
                db.AddInParameter(command, "createdBy", System.Data.DbType.String);
            }
            else
            {
            db.AddInParameter(command, "createdBy", System.Data.DbType.String, jobWorkflow.CreatedBy);
            }
            if (jobWorkflow.CreatedOn == null)
            {
                db.AddInParameter(command, "createdOn", System.Data.DbType.DateTime);
            }
            else
            {
            db.AddInParameter(command, "createdOn", System.Data.DbType.DateTime, jobWorkflow.CreatedOn);
            }
            if (jobWorkflow.LastUpdatedBy == null)
            {
                db.AddInParameter(command, "lastUpdatedBy", System.Data.DbType.String);
            }
            else
            {
            db.AddInParameter(command, "lastUpdatedBy", System.Data.DbType.String, jobWorkflow.LastUpdatedBy);
            }
            if (jobWorkflow.LastUpdatedOn == null)
            {
                db.AddInParameter(command, "lastUpdatedOn", System.Data.DbType.DateTime);
            }
            else
            {
            db.AddInParameter(command, "lastUpdatedOn", System.Data.DbType.DateTime, jobWorkflow.LastUpdatedOn);
            }
            // The key is declared as an output parameter so the procedure can hand back the
            // generated ID. SetNewID reads it from this same command object.
            db.AddOutParameter(command, "jobWorkflowID", System.Data.DbType.Int32, jobWorkflow.JobWorkflowID);
            return command;
        }
        /// <summary>
        /// Call this only after the insert command has executed, because the output value exists
        /// only then. Unboxing to int throws if the parameter holds DBNull or a value of another
        /// type.
        /// </summary>
        public void SetNewID(Database db, DbCommand command, JobWorkflow jobWorkflow)
        {
            int newID = (int)db.GetParameterValue(command, "JobWorkflowID");
            jobWorkflow.JobWorkflowID = newID;
        }
        /// <summary>
        /// Transpose from a parameter of the SP to a property of the business
        /// entity.
        /// </summary>
        /// <remarks>
        /// Requirement: BR-1851
        /// </remarks>
        /// <param name="dbParameter">Name of the database parameter to convert.</param>
        /// <returns>
        /// The name of the business entity property that corresponds to the given
        /// parameter.
        /// </returns>
        /// <exception cref="ArgumentException">
        /// Thrown when the parameter name that is passed in is invalid. Typically this
        /// is a result of some execution setup error.
        /// </exception>
        public string MapDbParameterToBusinessEntityProperty(string dbParameter)
        {
            // Each case turns a camel-case procedure parameter name into the Pascal-case property
            // name; for example, "approvedOn" gives "ApprovedOn". The match is exact and
            // case-sensitive. Any name not listed reaches the default case, which throws
            // ArgumentException with the rejected name as its parameter name.
            switch (dbParameter)
            {
                case "jobWorkflowID":
                    return "JobWorkflowID";
                case "workflowID":
                    return "WorkflowID";
                case "jobID":
                    return "JobID";
                case "workflowName":
                    return "WorkflowName";
                case "clientID":
                    return "ClientID";
                case "programName":
                    return "ProgramName";
                case "flags":
                    return "Flags";
                case "approvedBy":
                    return "ApprovedBy";
                case "approvedOn":
                    return "ApprovedOn";
                case "locationID":
                    return "LocationID";
                case "createdBy":
                    return "CreatedBy";
                case "createdOn":
                    return "CreatedOn";
                case "lastUpdatedBy":
                    return "LastUpdatedBy";
                case "lastUpdatedOn":
                    return "LastUpdatedOn";
                default:
                    throw new ArgumentException(
                        string.Format(CultureInfo.CurrentCulture,
                        GenericResources.InvalidParameterName), dbParameter);
            }
        }
    }
}
