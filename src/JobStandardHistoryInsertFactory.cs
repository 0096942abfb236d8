/*
 * Turns a JobStandardHistory entity into a call to the InsertJobStandardHistory stored procedure
 * and copies the generated key back into the entity. It also maps database parameter names to
 * entity property names. ConstructInsertCommand must build the command first, because SetNewID
 * reads the output parameter it declares from that same command. JobStandardHistoryRepository.Add
 * hands this factory to the base Add. Its HandleSqlException uses the name mapping to report a
 * procedure validation error against an entity property.
 */
using System;
using System.Data;
using System.Data.Common;
using BraveNor.LIMS.DAL.BusinessEntities;
using BraveNor.LIMS.DAL.DataAccess.Generic;
using Microsoft.Practices.EnterpriseLibrary.Data;

namespace BraveNor.LIMS.DAL.DataAccess
{
    /// <summary>
    /// Holds no state; the repository creates a fresh instance for each Add call.
    /// </summary>
    internal sealed class JobStandardHistoryInsertFactory : IDbToBusinessEntityNameMapper, IInsertFactory<JobStandardHistory>
    {
        #region IDbToBusinessEntityNameMapper Members

        /// <summary>
        /// JobStandardHistoryInsertFactory constructor method.
        /// </summary>
        public JobStandardHistoryInsertFactory() { }

        #endregion

        /// <summary>
        /// ConstructInsertCommand for JobStandardHistory
        /// </summary>
        /// <param name="db">Database containing the command to get a ProcedureCommand</param>
        /// <param name="jobStandardHistory">JobStandardHistory need for insert</param>
        /// <returns>DbCommand containing the command to insert a JobStandardHistory</returns>
        public DbCommand ConstructInsertCommand(Database db, JobStandardHistory jobStandardHistory)
        {
            //This should be the same as the Stored procedure name used in the database.
            var command = db.GetStoredProcCommand("InsertJobStandardHistory");

            // Each optional field follows one pattern: a null reference or an empty nullable adds
            // the parameter with no value, and otherwise the value is passed. The parameter is
            // declared in both branches, so the procedure always receives all ten inputs plus the
            // output key, whatever the entity holds.
            if (jobStandardHistory.ConvertedResultValue == null)
            {
                db.AddInParameter(command, "convertedResultValue", DbType.String);
            }
            else
            {
                db.AddInParameter(command, "convertedResultValue", DbType.String, jobStandardHistory.ConvertedResultValue);
            }

            // CreatedOn is sent exactly as the entity holds it, null included; nothing here
            // substitutes the current time.
            if (!jobStandardHistory.CreatedOn.HasValue)
            {
                db.AddInParameter(command, "createdOn", DbType.DateTime);
            }
            else
            {
                db.AddInParameter(command, "createdOn", DbType.DateTime, jobStandardHistory.CreatedOn);
            }

            // Example: Flags = 3 sends flags as Int32 3, while Flags = null sends flags with no
            // value rather than 0.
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

            // The new key comes back through this output parameter, which SetNewID reads after
            // execution.
            db.AddOutParameter(command, "jobStandardHistoryID", DbType.Int64, 8);

            if (jobStandardHistory.ReportedFormattedEntry == null)
            {
                db.AddInParameter(command, "reportedFormattedEntry", DbType.String);
            }
            else
            {
                db.AddInParameter(command, "reportedFormattedEntry", DbType.String, jobStandardHistory.ReportedFormattedEntry);
            }

            // Declared as DbType.Currency rather than Decimal, so any change must stay in step
            // with the procedure's parameter type.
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

            // ResultID travels as Int64 while the unit and standard IDs are Int32; each DbType has
            // to agree with the entity property it carries.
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

            // The command is returned unexecuted, with the output key still unset.
            return command;
        }

        /// <summary>
        /// Puts the key produced by the insert onto the caller's entity, so the same object carries
        /// its new JobStandardHistoryID afterwards. The cast needs the output value to be a boxed
        /// Int64, matching the Int64 output parameter declared above.
        /// </summary>
        public void SetNewID(Database db, DbCommand command, JobStandardHistory jobStandardHistory)
        {
            // Get the output variable created by the sp.
            var newID = (long)db.GetParameterValue(command, "jobStandardHistoryID");
            //Update the JobStandardHistory with the new ID.
            jobStandardHistory.JobStandardHistoryID = newID;
        }

        /// <summary>
        /// Maps the JobStandardHistory Entity to it's respective Database parameter name
        /// </summary>
        /// <param name="dbParameter">Database parameter name</param>
        /// <returns>Db Parameter Respective Property name as string</returns>
        public string MapDbParameterToBusinessEntityProperty(string dbParameter)
        {
            // Feeds validation errors: HandleSqlException splits the first error message at ':'
            // and passes the left part here. For example, "jobName:..." becomes the property
            // "JobName". Matching is exact and case-sensitive.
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
                    // Any unlisted name, including one that differs only in case, raises
                    // ArgumentException carrying that name.
                    throw new System.ArgumentException(dbParameter);
            }
        }
    }
}
