/*
 * Builds the command for the InsertJobTrackingWorkflowDependency stored procedure from a
 * JobTrackingWorkflowDependency, then copies the new ID from the command back onto the entity.
 * ConstructInsertCommand adds seven input parameters and one 8-byte output parameter for the
 * generated ID. SetNewID reads that output, so it only gives a value after the command has
 * executed. The name mapper turns procedure parameter names from validation errors back into
 * property names.
 */
using BraveNor.LIMS.DAL.BusinessEntities;
using Microsoft.Practices.EnterpriseLibrary.Data;
using System;
using System.Data;
using System.Data.Common;
using System.Globalization;
using BraveNor.LIMS.DAL.DataAccess.Generic;

namespace BraveNor.LIMS.DAL.DataAccess
{
    internal sealed class JobTrackingWorkflowDependencyInsertFactory : IDbToBusinessEntityNameMapper, IInsertFactory<JobTrackingWorkflowDependency>
    {
        public JobTrackingWorkflowDependencyInsertFactory()
        {
        }

        public DbCommand ConstructInsertCommand(Database db, JobTrackingWorkflowDependency jobTrackingWorkflowDependency)
        {
            var command = db.GetStoredProcCommand("InsertJobTrackingWorkflowDependency");

            // The dependency ID is not sent as an input; only the output parameter added at the
            // end carries it.
            db.AddInParameter(command, "jobTrackingWorkflowID", DbType.Int64, jobTrackingWorkflowDependency.JobTrackingWorkflowID);
            db.AddInParameter(command, "statusID", DbType.Int32, jobTrackingWorkflowDependency.StatusID);
            // For each reference-type field, the AddInParameter overload without a value is used
            // when the field is null, and the overload with the value otherwise. The same pattern
            // repeats for RecordID, Description and CreatedBy.
            if (jobTrackingWorkflowDependency.BelongsTo == null)
            {
                db.AddInParameter(command, "belongsTo", DbType.String);
            }
            else
            {
                db.AddInParameter(command, "belongsTo", DbType.String, jobTrackingWorkflowDependency.BelongsTo);
            }

            if (jobTrackingWorkflowDependency.RecordID == null)
            {
                db.AddInParameter(command, "recordID", DbType.String);
            }
            else
            {
                db.AddInParameter(command, "recordID", DbType.String, jobTrackingWorkflowDependency.RecordID);
            }

            if (jobTrackingWorkflowDependency.Description == null)
            {
                db.AddInParameter(command, "description", DbType.String);
            }
            else
            {
                db.AddInParameter(command, "description", DbType.String, jobTrackingWorkflowDependency.Description);
            }

            if (jobTrackingWorkflowDependency.CreatedBy == null)
            {
                db.AddInParameter(command, "createdBy", DbType.String);
            }
            else
            {
                db.AddInParameter(command, "createdBy", DbType.String, jobTrackingWorkflowDependency.CreatedBy);
            }

            // CreatedOn is a nullable DateTime, so it is tested with HasValue instead of a null
            // comparison.
            if (!jobTrackingWorkflowDependency.CreatedOn.HasValue)
            {
                db.AddInParameter(command, "createdOn", DbType.DateTime);
            }
            else
            {
                db.AddInParameter(command, "createdOn", DbType.DateTime, jobTrackingWorkflowDependency.CreatedOn);
            }
            // A size of 8 is the byte width of a 64-bit integer, which matches DbType.Int64.
            db.AddOutParameter(command, "jobTrackingWorkflowDependencyID", DbType.Int64, 8);
            return command;
        }

        public void SetNewID(Database db, DbCommand command, JobTrackingWorkflowDependency jobTrackingWorkflowDependency)
        {
            // The output value is cast straight to long, so a null or non-Int64 value throws here
            // instead of leaving the ID unset.
            long jobTrackingWorkflowDependencyID = (long)db.GetParameterValue(command, "JobTrackingWorkflowDependencyID");

            jobTrackingWorkflowDependency.JobTrackingWorkflowDependencyID = jobTrackingWorkflowDependencyID;
        }
        public string MapDbParameterToBusinessEntityProperty(string dbParameter)
        {
            // Covers the output ID and all seven input names; any other name throws
            // ArgumentException.
            switch (dbParameter)
            {
                case "jobTrackingWorkflowDependencyID":
                    return "JobTrackingWorkflowDependencyID";
                case "jobTrackingWorkflowID":
                    return "JobTrackingWorkflowID";
                case "statusID":
                    return "StatusID";
                case "belongsTo":
                    return "BelongsTo";
                case "recordID":
                    return "RecordID";
                case "description":
                    return "Description";
                case "createdBy":
                    return "CreatedBy";
                case "createdOn":
                    return "CreatedOn";
            }
            throw new ArgumentException(string.Format(CultureInfo.CurrentCulture, GenericResources.InvalidParameterName), dbParameter);
        }
    }
}
