/*
 * Turns an existing JobStandardHistory entity into a call to the UpdateJobStandardHistory stored
 * procedure. It also maps the procedure's parameter names back to entity property names.
 * JobStandardHistoryRepository.Save passes this factory to the base Save. When the procedure
 * raises a validation error, the repository's HandleSqlException calls the mapper to name the
 * offending property. The parameter set matches the insert factory, except that the key is an
 * input here and the name map also covers it.
 */
using System.Data;
using System.Data.Common;
using BraveNor.LIMS.DAL.BusinessEntities;
using BraveNor.LIMS.DAL.DataAccess.Generic;
using Microsoft.Practices.EnterpriseLibrary.Data;

namespace BraveNor.LIMS.DAL.DataAccess
{
    /// <summary>
    /// Stateless; a new instance is created for each Save call.
    /// </summary>
    internal class JobStandardHistoryUpdateFactory : IDbToBusinessEntityNameMapper, IUpdateFactory<JobStandardHistory>
    {
        #region IDbToBusinessEntityNameMapper Members

        /// <summary>
        /// JobStandardHistoryUpdateFactory Constructor.
        /// </summary>
        public JobStandardHistoryUpdateFactory()
        {
        }

        /// <summary>
        /// Construct's the command to update JobStandardHistory
        /// </summary>
        /// <param name="db">Database containing the command to get a ProcedureCommand</param>
        /// <param name="jobStandardHistory">JobStandardHistory need for update</param>
        /// <returns>DbCommand containing the command to update a JobStandardHistory</returns>
        public DbCommand ConstructUpdateCommand(Database db, JobStandardHistory jobStandardHistory)
        {
            //This should be the same as the Stored procedure name used in the database.
            var command = db.GetStoredProcCommand("UpdateJobStandardHistory");

            // A null field still adds its parameter, just without a value, so the procedure always
            // sees the same eleven inputs. For example, ConvertedResultValue = null sends
            // convertedResultValue empty, and "1.5" sends that string.
            if (jobStandardHistory.ConvertedResultValue == null)
            {
                db.AddInParameter(command, "convertedResultValue", DbType.String);
            }
            else
            {
                db.AddInParameter(command, "convertedResultValue", DbType.String, jobStandardHistory.ConvertedResultValue);
            }

            // CreatedOn is resent on every update from whatever the entity holds, null included.
            if (!jobStandardHistory.CreatedOn.HasValue)
            {
                db.AddInParameter(command, "createdOn", DbType.DateTime);
            }
            else
            {
                db.AddInParameter(command, "createdOn", DbType.DateTime, jobStandardHistory.CreatedOn);
            }

            if (!jobStandardHistory.Flags.HasValue)
            {
                db.AddInParameter(command, "flags", DbType.Int32);
            }
            else
            {
                db.AddInParameter(command, "flags", DbType.Int32, jobStandardHistory.Flags);
            }

            if (jobStandardHistory.JobName == null)
            {
                db.AddInParameter(command, "jobName", DbType.String);
            }
            else
            {
                db.AddInParameter(command, "jobName", DbType.String, jobStandardHistory.JobName);
            }

            // The key is always sent, with no null check, and tells the procedure which row to
            // update. An entity never loaded or inserted carries whatever default its key property
            // has.
            db.AddInParameter(command, "jobStandardHistoryID", DbType.Int64, jobStandardHistory.JobStandardHistoryID);

            if (jobStandardHistory.ReportedFormattedEntry == null)
            {
                db.AddInParameter(command, "reportedFormattedEntry", DbType.String);
            }
            else
            {
                db.AddInParameter(command, "reportedFormattedEntry", DbType.String, jobStandardHistory.ReportedFormattedEntry);
            }

            // Sent as DbType.Currency, the same as on insert, so both factories must change
            // together.
            if (!jobStandardHistory.ReportedResultEntry.HasValue)
            {
                db.AddInParameter(command, "reportedResultEntry", DbType.Currency);
            }
            else
            {
                db.AddInParameter(command, "reportedResultEntry", DbType.Currency, jobStandardHistory.ReportedResultEntry);
            }

            if (!jobStandardHistory.ReportedResultUnitID.HasValue)
            {
                db.AddInParameter(command, "reportedResultUnitID", DbType.Int32);
            }
            else
            {
                db.AddInParameter(command, "reportedResultUnitID", DbType.Int32, jobStandardHistory.ReportedResultUnitID);
            }

            // ResultID is Int64 and the surrounding IDs are Int32; each DbType must agree with the
            // property it carries.
            if (!jobStandardHistory.ResultID.HasValue)
            {
                db.AddInParameter(command, "resultID", DbType.Int64);
            }
            else
            {
                db.AddInParameter(command, "resultID", DbType.Int64, jobStandardHistory.ResultID);
            }

            if (jobStandardHistory.SampleName == null)
            {
                db.AddInParameter(command, "sampleName", DbType.String);
            }
            else
            {
                db.AddInParameter(command, "sampleName", DbType.String, jobStandardHistory.SampleName);
            }

            if (!jobStandardHistory.StandardCRMID.HasValue)
            {
                db.AddInParameter(command, "standardCRMID", DbType.Int32);
            }
            else
            {
                db.AddInParameter(command, "standardCRMID", DbType.Int32, jobStandardHistory.StandardCRMID);
            }

            // Returned unexecuted; nothing is read back after an update.
            return command;
        }

        /// <summary>
        /// Maps the JobStandardHistory Entity to it's respective Database parameter name
        /// </summary>
        /// <param name="dbParameter">Database parameter name</param>
        /// <returns>Db Parameter Respective Property name as string</returns>
        public string MapDbParameterToBusinessEntityProperty(string dbParameter)
        {
            // Used by HandleSqlException: the text before ':' in the first error message arrives
            // here. For example, "sampleName:..." yields "SampleName". Matching is case-sensitive.
            switch (dbParameter)
            {
                case "convertedResultValue":
                    return "ConvertedResultValue";

                case "createdOn":
                    return "CreatedOn";

                case "flags":
                    return "Flags";

                case "jobName":
                    return "JobName";

                // Unlike the insert map, this one includes the key, because the update passes it
                // as an input parameter.
                case "jobStandardHistoryID":
                    return "JobStandardHistoryID";

                case "reportedFormattedEntry":
                    return "ReportedFormattedEntry";

                case "reportedResultEntry":
                    return "ReportedResultEntry";

                case "reportedResultUnitID":
                    return "ReportedResultUnitID";

                case "resultID":
                    return "ResultID";

                case "sampleName":
                    return "SampleName";

                case "standardCRMID":
                    return "StandardCRMID";

                default:
                    // An unlisted or differently cased name raises ArgumentException with that
                    // name.
                    throw new System.ArgumentException(dbParameter);
            }
        }

        #endregion
    }
}
