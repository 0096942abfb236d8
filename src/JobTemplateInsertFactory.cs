/*
 * Builds the InsertJobTemplate stored-procedure command from a JobTemplate, reads back the
 * generated key, and maps parameter names for error reporting. Each property is bound to one named
 * parameter. Nullable properties without a value, and null strings, go through the value-less
 * AddInParameter overload, so the parameter is still declared. SetNewID reads the jobTemplateID
 * output parameter, so it yields the new key only after the command built here has been executed.
 * If a validation error names one of the input parameters, MapDbParameterToBusinessEntityProperty
 * turns it back into the property name.
 */
namespace BraveNor.LIMS.DAL.DataAccess
{
    using System;
    using System.Globalization;
    using System.Data;
    using System.Data.Common;
    using Microsoft.Practices.EnterpriseLibrary.Data;

    using BraveNor.LIMS.DAL.BusinessEntities;

    /// <summary>
    /// Holds no state, so every template passed in produces the same parameter layout and only the
    /// values differ.
    /// </summary>
    internal sealed class JobTemplateInsertFactory : IDbToBusinessEntityNameMapper, IInsertFactory<JobTemplate>
    {
	    public JobTemplateInsertFactory()
	    {
	    }

        /// <summary>
        /// Builds the command parameter by parameter, repeating a two-branch pattern for each
        /// optional property. For example, a template whose ClientID is null and whose CycleSize is
        /// 12 gets clientID declared with no value and cycleSize bound to 12.
        /// </summary>
        public DbCommand ConstructInsertCommand(Database db, JobTemplate jobTemplate)
        {
            DbCommand cmd = db.GetStoredProcCommand("InsertJobTemplate");

            // Both branches declare the same name and DbType, so the parameter set is identical
            // whether or not the property has a value; only the supplied value differs.
            if (!jobTemplate.Active.HasValue)
                db.AddInParameter(cmd, "active", DbType.Boolean);
            else
                db.AddInParameter(cmd, "active", DbType.Boolean, jobTemplate.Active);
            if (!jobTemplate.AddRepeatLastSample.HasValue)
                db.AddInParameter(cmd, "addRepeatLastSample", DbType.Boolean);
            else
                db.AddInParameter(cmd, "addRepeatLastSample", DbType.Boolean, jobTemplate.AddRepeatLastSample);
            if (!jobTemplate.AddStandardAtEnd.HasValue)
                db.AddInParameter(cmd, "addStandardAtEnd", DbType.Boolean);
            else
                db.AddInParameter(cmd, "addStandardAtEnd", DbType.Boolean, jobTemplate.AddStandardAtEnd);
            if (!jobTemplate.BlankAtZero.HasValue)
                db.AddInParameter(cmd, "blankAtZero", DbType.Boolean);
            else
                db.AddInParameter(cmd, "blankAtZero", DbType.Boolean, jobTemplate.BlankAtZero);
            if (!jobTemplate.ClientID.HasValue)
                db.AddInParameter(cmd, "clientID", DbType.Int32);
            else
                db.AddInParameter(cmd, "clientID", DbType.Int32, jobTemplate.ClientID);
            // String properties are tested against null instead of HasValue. An empty string is
            // not null, so it takes the value branch and is sent as an empty string.
            if (jobTemplate.CreatedBy == null)
                db.AddInParameter(cmd, "createdBy", DbType.String);
            else
                db.AddInParameter(cmd, "createdBy", DbType.String, jobTemplate.CreatedBy);
            if (!jobTemplate.CreatedOn.HasValue)
                db.AddInParameter(cmd, "createdOn", DbType.DateTime);
            else
                db.AddInParameter(cmd, "createdOn", DbType.DateTime, jobTemplate.CreatedOn);
            if (!jobTemplate.CycleSize.HasValue)
                db.AddInParameter(cmd, "cycleSize", DbType.Int32);
            else
                db.AddInParameter(cmd, "cycleSize", DbType.Int32, jobTemplate.CycleSize);
            if (!jobTemplate.ExtraBlank.HasValue)
                db.AddInParameter(cmd, "extraBlank", DbType.Int32);
            else
                db.AddInParameter(cmd, "extraBlank", DbType.Int32, jobTemplate.ExtraBlank);
            if (!jobTemplate.FixedDupsAt.HasValue)
                db.AddInParameter(cmd, "fixedDupsAt", DbType.Int32);
            else
                db.AddInParameter(cmd, "fixedDupsAt", DbType.Int32, jobTemplate.FixedDupsAt);
            if (!jobTemplate.FixedStandard.HasValue)
                db.AddInParameter(cmd, "fixedStandard", DbType.Int32);
            else
                db.AddInParameter(cmd, "fixedStandard", DbType.Int32, jobTemplate.FixedStandard);
            if (!jobTemplate.Flags.HasValue)
                db.AddInParameter(cmd, "flags", DbType.Int32);
            else
                db.AddInParameter(cmd, "flags", DbType.Int32, jobTemplate.Flags);
            if (!jobTemplate.WorkFlowID.HasValue)
                db.AddInParameter(cmd, "workFlowID", DbType.Int32);
            else
                db.AddInParameter(cmd, "workFlowID", DbType.Int32, jobTemplate.WorkFlowID);
            // jobID is the only Int64 parameter, matching the GetInt64 read of JobID in
            // GetJobTemplateSearchFactory.
            if (!jobTemplate.JobID.HasValue)
                db.AddInParameter(cmd, "jobID", DbType.Int64);
            else
                db.AddInParameter(cmd, "jobID", DbType.Int64, jobTemplate.JobID);
            if (!jobTemplate.LabDefault.HasValue)
                db.AddInParameter(cmd, "labDefault", DbType.Boolean);
            else
                db.AddInParameter(cmd, "labDefault", DbType.Boolean, jobTemplate.LabDefault);
            if (!jobTemplate.IncrementBetween.HasValue)
                db.AddInParameter(cmd, "incrementBetween", DbType.Boolean);
            else
                db.AddInParameter(cmd, "incrementBetween", DbType.Boolean, jobTemplate.IncrementBetween);
            if (jobTemplate.JobTemplateDescription == null)
                db.AddInParameter(cmd, "jobTemplateDescription", DbType.String);
            else
                db.AddInParameter(cmd, "jobTemplateDescription", DbType.String, jobTemplate.JobTemplateDescription);
            // jobTemplateID is registered as an output parameter rather than an input, so the key
            // is produced by the database on insert. SetNewID later reads it back from this same
            // command.
            db.AddOutParameter(cmd, "jobTemplateID", DbType.Int32, jobTemplate.JobTemplateID);
            if (jobTemplate.JobTemplateName == null)
                db.AddInParameter(cmd, "jobTemplateName", DbType.String);
            else
                db.AddInParameter(cmd, "jobTemplateName", DbType.String, jobTemplate.JobTemplateName);
            if (jobTemplate.LastUpdatedBy == null)
                db.AddInParameter(cmd, "lastUpdatedBy", DbType.String);
            else
                db.AddInParameter(cmd, "lastUpdatedBy", DbType.String, jobTemplate.LastUpdatedBy);
            if (!jobTemplate.LastUpdatedOn.HasValue)
                db.AddInParameter(cmd, "lastUpdatedOn", DbType.DateTime);
            else
                db.AddInParameter(cmd, "lastUpdatedOn", DbType.DateTime, jobTemplate.LastUpdatedOn);
            // locationID is bound directly, with no null branch unlike the optional properties
            // around it, so whatever LocationID holds is sent as is.
            db.AddInParameter(cmd, "locationID", DbType.Int32, jobTemplate.LocationID);
            if (!jobTemplate.NumberInRanges.HasValue)
                db.AddInParameter(cmd, "numberInRanges", DbType.Boolean);
            else
                db.AddInParameter(cmd, "numberInRanges", DbType.Boolean, jobTemplate.NumberInRanges);
            if (!jobTemplate.RandomDupsAt.HasValue)
                db.AddInParameter(cmd, "randomDupsAt", DbType.Int32);
            else
                db.AddInParameter(cmd, "randomDupsAt", DbType.Int32, jobTemplate.RandomDupsAt);
            if (!jobTemplate.RandomSplits.HasValue)
                db.AddInParameter(cmd, "randomSplits", DbType.Int32);
            else
                db.AddInParameter(cmd, "randomSplits", DbType.Int32, jobTemplate.RandomSplits);
            if (!jobTemplate.RandomStandardCycle.HasValue)
                db.AddInParameter(cmd, "randomStandardCycle", DbType.Int32);
            else
                db.AddInParameter(cmd, "randomStandardCycle", DbType.Int32, jobTemplate.RandomStandardCycle);
            if (!jobTemplate.WorkTypeID.HasValue)
                db.AddInParameter(cmd, "workTypeID", DbType.Int32);
            else
                db.AddInParameter(cmd, "workTypeID", DbType.Int32, jobTemplate.WorkTypeID);
            
            // Returned without being executed; running it is left to the caller.
            return cmd;
        }

        /// <summary>
        /// Must run on the same command after it has executed, since only then does the output
        /// parameter hold the generated key. The value is cast straight to int, so a DBNull left in
        /// the parameter makes the cast throw InvalidCastException and JobTemplateID stays
        /// unchanged. For example, a new key of 57 becomes jobTemplate.JobTemplateID = 57.
        /// </summary>
        public void SetNewID(Database db, DbCommand command, JobTemplate jobTemplate)
        {
            int jobTemplateIDValue = (int)db.GetParameterValue(command, "jobTemplateID");
            jobTemplate.JobTemplateID = jobTemplateIDValue;
        }

        /// <summary>
        /// Each case returns the input parameter name with its first letter upper-cased; for
        /// example, createdOn becomes CreatedOn. The switch is case-sensitive and lists only the
        /// input names. Any other name, including a differently cased one, throws ArgumentException
        /// with that name as ParamName.
        /// </summary>
        public string MapDbParameterToBusinessEntityProperty(string dbParameter)
        {
            switch (dbParameter)
            {
                case "active":
                    return "Active";

                case "addRepeatLastSample":
                    return "AddRepeatLastSample";

                case "addStandardAtEnd":
                    return "AddStandardAtEnd";

                case "blankAtZero":
                    return "BlankAtZero";

                case "clientID":
                    return "ClientID";

                case "createdBy":
                    return "CreatedBy";

                case "createdOn":
                    return "CreatedOn";

                case "cycleSize":
                    return "CycleSize";

                case "extraBlank":
                    return "ExtraBlank";

                case "fixedDupsAt":
                    return "FixedDupsAt";

                case "fixedStandard":
                    return "FixedStandard";

                case "flags":
                    return "Flags";

                case "workFlowID":
                    return "WorkFlowID";

                case "jobID":
                    return "JobID";

                case "labDefault":
                    return "LabDefault";

                case "incrementBetween":
                    return "IncrementBetween";

                case "jobTemplateDescription":
                    return "JobTemplateDescription";

                case "jobTemplateName":
                    return "JobTemplateName";

                case "lastUpdatedBy":
                    return "LastUpdatedBy";

                case "lastUpdatedOn":
                    return "LastUpdatedOn";

                case "locationID":
                    return "LocationID";

                case "numberInRanges":
                    return "NumberInRanges";

                case "randomDupsAt":
                    return "RandomDupsAt";

                case "randomSplits":
                    return "RandomSplits";

                case "randomStandardCycle":
                    return "RandomStandardCycle";

                case "workTypeID":
                    return "WorkTypeID";

                default:
                    // The message comes from a resource string formatted with no arguments; the
                    // offending name travels in ParamName rather than in the text.
                    throw new System.ArgumentException(string.Format(CultureInfo.CurrentCulture, Generic.GenericResources.InvalidParameterName), dbParameter);
            }
        }
    }
}
