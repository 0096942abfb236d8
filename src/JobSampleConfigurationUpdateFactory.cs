/*
 * Prepares the procedure command that writes every field of a JobSampleConfiguration back to the
 * database. It also maps the procedure's parameter names to the entity's property names.
 * ConstructUpdateCommand adds one input parameter per field. For each optional field it adds the
 * parameter with no value when the string is null or the nullable is empty, and with the value
 * otherwise. This way the command carries the same named parameters whatever the entity holds.
 * MapDbParameterToBusinessEntityProperty is the reverse lookup. It must have a case for each name
 * the command adds, or a caller that passes such a name gets ArgumentException.
 */
using System;
using System.Data.Common;
using Microsoft.Practices.EnterpriseLibrary.Data;
using BraveNor.LIMS.DAL.BusinessEntities;

namespace BraveNor.LIMS.DAL.DataAccess
{
    internal class JobSampleConfigurationUpdateFactory : IDbToBusinessEntityNameMapper,IUpdateFactory<JobSampleConfiguration>
    {
        public JobSampleConfigurationUpdateFactory()
        {
        }

        /// <summary>
        /// Adds 25 input parameters and returns the command without running it; executing and
        /// disposing it are left to whoever calls this.
        /// </summary>
        public DbCommand ConstructUpdateCommand(Database db, JobSampleConfiguration jobSampleConfiguration)
        {
            DbCommand cmd = db.GetStoredProcCommand("UpdateJobSampleConfiguration");
            // Strings such as CreatedBy are tested against null, while the nullable value fields
            // below are tested with HasValue; both cases end in the same valueless form of
            // AddInParameter.
            if (jobSampleConfiguration.CreatedBy == null) 
                db.AddInParameter(cmd, "createdBy", System.Data.DbType.String);
            else
                db.AddInParameter(cmd, "createdBy", System.Data.DbType.String, jobSampleConfiguration.CreatedBy);
            // When CreatedOn has a value, the nullable itself is passed as the object argument;
            // boxing a nullable that has a value yields the plain DateTime, so the provider never
            // sees the Nullable wrapper.
            if (!(jobSampleConfiguration.CreatedOn.HasValue))
                db.AddInParameter(cmd, "createdOn", System.Data.DbType.DateTime);
            else
                db.AddInParameter(cmd, "createdOn", System.Data.DbType.DateTime, jobSampleConfiguration.CreatedOn);
            // CycleSize and the count and position fields that follow are all sent as Int32, each
            // added with no value when unset.
            if (!(jobSampleConfiguration.CycleSize.HasValue))
                db.AddInParameter(cmd, "cycleSize", System.Data.DbType.Int32);
            else
                db.AddInParameter(cmd, "cycleSize", System.Data.DbType.Int32, jobSampleConfiguration.CycleSize);
            if (!(jobSampleConfiguration.ExtraBlankAt.HasValue))
                db.AddInParameter(cmd, "extraBlankAt", System.Data.DbType.Int32);
            else
                db.AddInParameter(cmd, "extraBlankAt", System.Data.DbType.Int32, jobSampleConfiguration.ExtraBlankAt);
            if (!(jobSampleConfiguration.FirstSampleNumber.HasValue))
                db.AddInParameter(cmd, "firstSampleNumber", System.Data.DbType.Int32);
            else
                db.AddInParameter(cmd, "firstSampleNumber", System.Data.DbType.Int32, jobSampleConfiguration.FirstSampleNumber);
            if (!(jobSampleConfiguration.FixedDuplicateAt.HasValue))
                db.AddInParameter(cmd, "fixedDuplicateAt", System.Data.DbType.Int32);
            else
                db.AddInParameter(cmd, "fixedDuplicateAt", System.Data.DbType.Int32, jobSampleConfiguration.FixedDuplicateAt);
            if (!(jobSampleConfiguration.FixedStandardAt.HasValue))
                db.AddInParameter(cmd, "fixedStandardAt", System.Data.DbType.Int32);
            else
                db.AddInParameter(cmd, "fixedStandardAt", System.Data.DbType.Int32, jobSampleConfiguration.FixedStandardAt);
            // IncrementBetween is sent as DbType.Currency, as IncrementWithin is further down, not
            // as Decimal; SqlClient maps Currency to the money type.
            if (!(jobSampleConfiguration.IncrementBetween.HasValue))
                db.AddInParameter(cmd, "incrementBetween", System.Data.DbType.Currency);
            else
                db.AddInParameter(cmd, "incrementBetween", System.Data.DbType.Currency, jobSampleConfiguration.IncrementBetween);
            // JobID and JobSampleConfigurationID are added straight from the entity with no null
            // check, unlike the optional fields around them, so both are always sent with a value.
            db.AddInParameter(cmd, "jobID", System.Data.DbType.Int64, jobSampleConfiguration.JobID);
            db.AddInParameter(cmd, "jobSampleConfigurationID", System.Data.DbType.Int32, jobSampleConfiguration.JobSampleConfigurationID);
            if (!(jobSampleConfiguration.LastSampleNumber.HasValue))
                db.AddInParameter(cmd, "lastSampleNumber", System.Data.DbType.Int32);
            else
                db.AddInParameter(cmd, "lastSampleNumber", System.Data.DbType.Int32, jobSampleConfiguration.LastSampleNumber);
            if (jobSampleConfiguration.LastUpdatedBy == null) 
                db.AddInParameter(cmd, "lastUpdatedBy", System.Data.DbType.String);
            else
                db.AddInParameter(cmd, "lastUpdatedBy", System.Data.DbType.String, jobSampleConfiguration.LastUpdatedBy);
            if (!(jobSampleConfiguration.LastUpdatedOn.HasValue))
                db.AddInParameter(cmd, "lastUpdatedOn", System.Data.DbType.DateTime);
            else
                db.AddInParameter(cmd, "lastUpdatedOn", System.Data.DbType.DateTime, jobSampleConfiguration.LastUpdatedOn);
            // NumberInRanges is the only Boolean parameter; when it has no value, the parameter is
            // added without a value rather than being sent as false.
            if (!(jobSampleConfiguration.NumberInRanges.HasValue))
                db.AddInParameter(cmd, "numberInRanges", System.Data.DbType.Boolean);
            else
                db.AddInParameter(cmd, "numberInRanges", System.Data.DbType.Boolean, jobSampleConfiguration.NumberInRanges);
            if (jobSampleConfiguration.Prefix == null) 
                db.AddInParameter(cmd, "prefix", System.Data.DbType.String);
            else
                db.AddInParameter(cmd, "prefix", System.Data.DbType.String, jobSampleConfiguration.Prefix);
            if (!(jobSampleConfiguration.RandomDuplicatePerCycle.HasValue))
                db.AddInParameter(cmd, "randomDuplicatePerCycle", System.Data.DbType.Int32);
            else
                db.AddInParameter(cmd, "randomDuplicatePerCycle", System.Data.DbType.Int32, jobSampleConfiguration.RandomDuplicatePerCycle);
            if (!(jobSampleConfiguration.RandomSplitPerCycle.HasValue))
                db.AddInParameter(cmd, "randomSplitPerCycle", System.Data.DbType.Int32);
            else
                db.AddInParameter(cmd, "randomSplitPerCycle", System.Data.DbType.Int32, jobSampleConfiguration.RandomSplitPerCycle);
            if (!(jobSampleConfiguration.RandomStandardPerCycle.HasValue))
                db.AddInParameter(cmd, "randomStandardPerCycle", System.Data.DbType.Int32);
            else
                db.AddInParameter(cmd, "randomStandardPerCycle", System.Data.DbType.Int32, jobSampleConfiguration.RandomStandardPerCycle);
            // Up to Suffix the parameters are added in alphabetical order; SampleNumber and the
            // fields after it come in a second run, and the mapper below lists its cases in the
            // same sequence.
            if (jobSampleConfiguration.Suffix == null) 
                db.AddInParameter(cmd, "suffix", System.Data.DbType.String);
            else
                db.AddInParameter(cmd, "suffix", System.Data.DbType.String, jobSampleConfiguration.Suffix);
            if (jobSampleConfiguration.SampleNumber == null)
                db.AddInParameter(cmd, "sampleNumber", System.Data.DbType.String);
            else
                db.AddInParameter(cmd, "sampleNumber", System.Data.DbType.String, jobSampleConfiguration.SampleNumber);
            if (!(jobSampleConfiguration.IncrementWithin.HasValue))
                db.AddInParameter(cmd, "incrementWithin", System.Data.DbType.Currency);
            else
                db.AddInParameter(cmd, "incrementWithin", System.Data.DbType.Currency, jobSampleConfiguration.IncrementWithin);
            if (!(jobSampleConfiguration.DecimalPlaces.HasValue))
                db.AddInParameter(cmd, "decimalPlaces", System.Data.DbType.Int32);
            else
                db.AddInParameter(cmd, "decimalPlaces", System.Data.DbType.Int32, jobSampleConfiguration.DecimalPlaces);
            // The parameter is spelled noOfDigits while the property is NoofDigits; the mapper
            // relies on these exact spellings to translate one into the other.
            if (!(jobSampleConfiguration.NoofDigits.HasValue))
                db.AddInParameter(cmd, "noOfDigits", System.Data.DbType.Int32);
            else
                db.AddInParameter(cmd, "noOfDigits", System.Data.DbType.Int32, jobSampleConfiguration.NoofDigits);
            if (!(jobSampleConfiguration.Flags.HasValue))
                db.AddInParameter(cmd, "flags", System.Data.DbType.Int32);
            else
                db.AddInParameter(cmd, "flags", System.Data.DbType.Int32, jobSampleConfiguration.Flags);
                       
            // JobSampleSequence is the last parameter added; a new field needs a parameter here
            // and a matching case in the mapper.
            if (!(jobSampleConfiguration.JobSampleSequence.HasValue))
                db.AddInParameter(cmd, "jobSampleSequence", System.Data.DbType.Int32);
            else
                db.AddInParameter(cmd, "jobSampleSequence", System.Data.DbType.Int32, jobSampleConfiguration.JobSampleSequence);

            return cmd;
        }

        /// <summary>
        /// Turns a procedure parameter name into the entity property name, mostly by capitalising
        /// the first letter: for example, randomSplitPerCycle becomes RandomSplitPerCycle, and
        /// noOfDigits becomes NoofDigits. Matching is exact and case-sensitive, so a name given
        /// already as CycleSize, or a name not listed, falls to the default.
        /// </summary>
        public string MapDbParameterToBusinessEntityProperty(string dbParameter)
        {
            switch (dbParameter)
            {
                case "createdBy":
                    return "CreatedBy";
                case "createdOn":
                    return "CreatedOn";
                case "cycleSize":
                    return "CycleSize";
                case "extraBlankAt":
                    return "ExtraBlankAt";
                case "firstSampleNumber":
                    return "FirstSampleNumber";
                case "fixedDuplicateAt":
                    return "FixedDuplicateAt";
                case "fixedStandardAt":
                    return "FixedStandardAt";
                case "incrementBetween":
                    return "IncrementBetween";
                case "jobID":
                    return "JobID";
                case "jobSampleConfigurationID":
                    return "JobSampleConfigurationID";
                case "lastSampleNumber":
                    return "LastSampleNumber";
                case "lastUpdatedBy":
                    return "LastUpdatedBy";
                case "lastUpdatedOn":
                    return "LastUpdatedOn";
                case "numberInRanges":
                    return "NumberInRanges";
                case "prefix":
                    return "Prefix";
                case "randomDuplicatePerCycle":
                    return "RandomDuplicatePerCycle";
                case "randomSplitPerCycle":
                    return "RandomSplitPerCycle";
                case "randomStandardPerCycle":
                    return "RandomStandardPerCycle";
                case "suffix":
                    return "Suffix";
                case "sampleNumber":
                    return "SampleNumber";
                case "incrementWithin":
                    return "IncrementWithin";
                case "decimalPlaces":
                    return "DecimalPlaces";
                case "noOfDigits":
                    return "NoofDigits";
                case "flags":
                    return "Flags";
                case "jobSampleSequence":
                    return "JobSampleSequence";
                // Any name without a case, including a null string, which a C# switch sends to
                // default, ends here as ArgumentException whose message is that name.
                default:
                    throw new System.ArgumentException(dbParameter); ;
            }

        }
    }
}
