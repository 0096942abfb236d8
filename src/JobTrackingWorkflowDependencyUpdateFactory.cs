/*
 * Builds the command for the UpdateJobTrackingWorkflowDependency stored procedure from a
 * JobTrackingWorkflowDependency, and maps procedure parameter names back to property names for
 * validation errors. Unlike the insert factory, it sends the dependency ID as an input parameter
 * and adds no output parameter. The repository's Save method passes this factory to the base Save
 * and to HandleSqlException.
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
    internal class JobTrackingWorkflowDependencyUpdateFactory : IDbToBusinessEntityNameMapper, IUpdateFactory<JobTrackingWorkflowDependency>
    {
        public JobTrackingWorkflowDependencyUpdateFactory()
        {
        }

        public DbCommand ConstructUpdateCommand(Database db, JobTrackingWorkflowDependency jobTrackingWorkflowDependency)
        {
            var command = db.GetStoredProcCommand("UpdateJobTrackingWorkflowDependency");

            // The existing ID is sent as a 64-bit input together with the seven other fields, so
            // CreatedBy and CreatedOn are sent on every update as well.
            db.AddInParameter(command, "jobTrackingWorkflowDependencyID", DbType.Int64, jobTrackingWorkflowDependency.JobTrackingWorkflowDependencyID);
            db.AddInParameter(command, "jobTrackingWorkflowID", DbType.Int64, jobTrackingWorkflowDependency.JobTrackingWorkflowID);
            db.AddInParameter(command, "statusID", DbType.Int32, jobTrackingWorkflowDependency.StatusID);
            // A null reference-type field uses the overload with no value; otherwise the value is
            // passed. RecordID, Description and CreatedBy follow the same rule.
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

            // The nullable CreatedOn follows the same rule, tested with HasValue.
            if (!jobTrackingWorkflowDependency.CreatedOn.HasValue)
            {
                db.AddInParameter(command, "createdOn", DbType.DateTime);
            }
            else
            {
                db.AddInParameter(command, "createdOn", DbType.DateTime, jobTrackingWorkflowDependency.CreatedOn);
            }
            return command;
        }
        public string MapDbParameterToBusinessEntityProperty(string dbParameter)
        {
            // The eight names match the parameters added above. For example, recordID maps to
            // RecordID, so a validation error names the property.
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
            // Any other name throws ArgumentException with the formatted resource text and that
            // name.
            throw new ArgumentException(string.Format(CultureInfo.CurrentCulture, GenericResources.InvalidParameterName), dbParameter);
        }
    }
}
