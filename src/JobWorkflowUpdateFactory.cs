/*
 * Builds the UpdateJobWorkflow stored-procedure command from a JobWorkflow, and maps that
 * procedure's parameter names to entity property names. Unlike the insert path, the row key goes
 * in as an ordinary input parameter that identifies the row to change, and nothing is read back
 * afterwards. The repository's Save uses this factory to build the command. On a SqlException,
 * Save uses it again to turn the parameter name in a validation message into a property name, so
 * the switch cases must stay in step with the parameter names added here.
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
    /// Factory used for updating an existing change in the database.
    /// </summary>
    /// <remarks>
    /// Requirement: BR-1851
    /// </remarks>
    internal class JobWorkflowUpdateFactory : 
        IDbToBusinessEntityNameMapper, IUpdateFactory<JobWorkflow>
    {
        public JobWorkflowUpdateFactory()
        { }
        /// <summary>
        /// Every optional field follows the same null rule. A null entity value adds the parameter
        /// through the overload that takes no value; any other value is added as given.
        /// </summary>
        public DbCommand ConstructUpdateCommand(Database db, JobWorkflow jobWorkflow)
        {
            DbCommand command = db.GetStoredProcCommand("UpdateJobWorkflow");
            // The key selects the row to update. It is sent exactly as the entity holds it, so an
            // entity that was never loaded passes its default value of zero.
            db.AddInParameter(command, "jobWorkflowID", System.Data.DbType.Int32, jobWorkflow.JobWorkflowID);
            db.AddInParameter(command, "workflowID", System.Data.DbType.Int32, jobWorkflow.WorkflowID);
            // JobID is an Int64 parameter. Like WorkflowID and LocationID, it is added without a
            // null check.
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
            // LocationID is added with its value unconditionally, between the approval fields and
            // the creation fields.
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
            // No output parameter is added, so an update leaves the entity's key and every other
            // field unchanged in memory.
            return command;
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
            // Matching is exact and case-sensitive. For example, "lastUpdatedBy" gives
            // "LastUpdatedBy", while "LastUpdatedBy" or an unknown name falls to the default case,
            // which throws ArgumentException naming the rejected parameter. The case list is the
            // same as the insert factory's, including jobWorkflowID.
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
