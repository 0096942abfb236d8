/*
 * Builds the stored-procedure commands and row readers through which job sample configurations are
 * fetched, inserted and deleted, for the repository's generic Find, FindOne, Add and Remove calls.
 * Each selection, insert or delete factory turns its argument into a DbCommand with named
 * parameters. Each domain-object factory turns the current row of a result set into a
 * JobSampleConfiguration, setting a property only when its column is not NULL. The three
 * domain-object factories read the same 25 columns in the same way, so a column added to or
 * renamed in those result sets has to be handled in all three. The insert factory also reads the
 * new key back from an output parameter after the command has run. Each factory that also
 * implements the name mapper translates a stored-procedure parameter name into a property name,
 * throws ArgumentException for names it does not list, and is handed to the repository's error
 * handling as the mapper.
 */
using System;
using System.Data;
using System.Data.Common;
using Microsoft.Practices.EnterpriseLibrary.Data;
using BraveNor.LIMS.DAL.BusinessEntities;

namespace BraveNor.LIMS.DAL.DataAccess
{
    #region Factory Classes

    #region SelectionFactory : GetAllFromJobSampleConfigurationSelectionFactory

    /// <summary>
    /// SelectionFactory for GetAllFromJobSampleConfiguration
    /// </summary>
    internal sealed class GetAllFromJobSampleConfigurationSelectionFactory : ISelectionFactory<NullableIdentity>
        , IDbToBusinessEntityNameMapper
    {
        /// <summary>
        /// Holds no fields, so a fresh instance per repository call costs nothing and shares no
        /// state between calls.
        /// </summary>
        public GetAllFromJobSampleConfigurationSelectionFactory() { }

        /// <summary>
        /// The identity argument exists only to fit the generic ISelectionFactory signature and is
        /// ignored, so the command carries just the procedure name with no parameters.
        /// </summary>
        public DbCommand ConstructSelectCommand(Database db, NullableIdentity dummy)
        {
            return db.GetStoredProcCommand("GetAllFromJobSampleConfiguration");
        }

        /// <summary>
        /// Because this command sends no parameters, no name is listed, and every input ends in the
        /// ArgumentException below.
        /// </summary>
        public string MapDbParameterToBusinessEntityProperty(string dbParameter)
        {
            // A switch on a string sends null to the default branch as well, so null also ends in
            // the exception rather than a NullReferenceException.
            switch (dbParameter)
            {
                default:
                    // The exception message is the unmatched name itself, which tells the caller
                    // which parameter could not be mapped.
                    throw new ArgumentException(dbParameter);
            }
        }
    }
    #endregion

    #region DomainObjectFactory : GetAllFromJobSampleConfigurationFactory

    /// <summary>
    /// DomainObjectFactory for GetAllFromJobSampleConfiguration
    /// </summary>
    internal sealed class GetAllFromJobSampleConfigurationFactory : IDomainObjectFactory<JobSampleConfiguration>
    {
        /// <summary>
        /// Reads the reader's current row without calling Read, so the caller must already have
        /// advanced the reader onto a row. Each column is looked up by name and copied only when it
        /// is not NULL, so a NULL leaves that property at whatever value a new
        /// JobSampleConfiguration starts with.
        /// </summary>
        public JobSampleConfiguration Construct(IDataReader reader)
        {
            // A new object per row, so rows never overwrite one another's values.
            JobSampleConfiguration jobSampleConfiguration = new JobSampleConfiguration();

            // GetOrdinal throws if the named column is absent from the result set, so the
            // procedure has to return every column read here, even one that is NULL for the row.
            int iCreatedby = reader.GetOrdinal("CreatedBy");
            // The IsDBNull test has to come before the typed getter, because getters such as
            // GetString do not accept a NULL value.
            if (!reader.IsDBNull(iCreatedby))
                jobSampleConfiguration.CreatedBy = reader.GetString(iCreatedby);

            int iCreatedOn = reader.GetOrdinal("CreatedOn");
            if (!reader.IsDBNull(iCreatedOn))
                jobSampleConfiguration.CreatedOn = reader.GetDateTime(iCreatedOn);

            // The typed getters do not convert between types, so each column has to hold the type
            // its getter expects, here a 32-bit integer.
            int iCycleSize = reader.GetOrdinal("CycleSize");
            if (!reader.IsDBNull(iCycleSize))
                jobSampleConfiguration.CycleSize = reader.GetInt32(iCycleSize);

            int iExtraBlankAt = reader.GetOrdinal("ExtraBlankAt");
            if (!reader.IsDBNull(iExtraBlankAt))
                jobSampleConfiguration.ExtraBlankAt = reader.GetInt32(iExtraBlankAt);

            int iFirstSampleNumber = reader.GetOrdinal("FirstSampleNumber");
            if (!reader.IsDBNull(iFirstSampleNumber))
                jobSampleConfiguration.FirstSampleNumber = reader.GetInt32(iFirstSampleNumber);

            int iFixedDuplicateAt = reader.GetOrdinal("FixedDuplicateAt");
            if (!reader.IsDBNull(iFixedDuplicateAt))
                jobSampleConfiguration.FixedDuplicateAt = reader.GetInt32(iFixedDuplicateAt);

            int iFixedStandardAt = reader.GetOrdinal("FixedStandardAt");
            if (!reader.IsDBNull(iFixedStandardAt))
                jobSampleConfiguration.FixedStandardAt = reader.GetInt32(iFixedStandardAt);

            // Read as decimal, the same way as IncrementWithin; the insert factory sends both
            // increments as DbType.Currency.
            int iIncrementBetween = reader.GetOrdinal("IncrementBetween");
            if (!reader.IsDBNull(iIncrementBetween))
                jobSampleConfiguration.IncrementBetween = reader.GetDecimal(iIncrementBetween);

            // JobID is the one 64-bit value in the row, read with GetInt64 to match the long used
            // by the by-job lookup and the insert.
            int iJobID = reader.GetOrdinal("JobID");
            if (!reader.IsDBNull(iJobID))
                jobSampleConfiguration.JobID = reader.GetInt64(iJobID);

            // The key is read like any other column; a NULL here would leave it at its initial
            // value rather than fail.
            int iJobSampleConfigurationID = reader.GetOrdinal("JobSampleConfigurationID");
            if (!reader.IsDBNull(iJobSampleConfigurationID))
                jobSampleConfiguration.JobSampleConfigurationID = reader.GetInt32(iJobSampleConfigurationID);

            int iLastSampleNumber = reader.GetOrdinal("LastSampleNumber");
            if (!reader.IsDBNull(iLastSampleNumber))
                jobSampleConfiguration.LastSampleNumber = reader.GetInt32(iLastSampleNumber);

            int iLastUpdatedBy = reader.GetOrdinal("LastUpdatedBy");
            if (!reader.IsDBNull(iLastUpdatedBy))
                jobSampleConfiguration.LastUpdatedBy = reader.GetString(iLastUpdatedBy);

            int iLastUpdatedOn = reader.GetOrdinal("LastUpdatedOn");
            if (!reader.IsDBNull(iLastUpdatedOn))
                jobSampleConfiguration.LastUpdatedOn = reader.GetDateTime(iLastUpdatedOn);

            // Read with GetBoolean, so the column has to hold a bit value.
            int iNumberInRanges = reader.GetOrdinal("NumberInRanges");
            if (!reader.IsDBNull(iNumberInRanges))
                jobSampleConfiguration.NumberInRanges = reader.GetBoolean(iNumberInRanges);

            int iPrefix = reader.GetOrdinal("Prefix");
            if (!reader.IsDBNull(iPrefix))
                jobSampleConfiguration.Prefix = reader.GetString(iPrefix);

            int iRandomDuplicatePerCycle = reader.GetOrdinal("RandomDuplicatePerCycle");
            if (!reader.IsDBNull(iRandomDuplicatePerCycle))
                jobSampleConfiguration.RandomDuplicatePerCycle = reader.GetInt32(iRandomDuplicatePerCycle);

            int iRandomSplitPerCycle = reader.GetOrdinal("RandomSplitPerCycle");
            if (!reader.IsDBNull(iRandomSplitPerCycle))
                jobSampleConfiguration.RandomSplitPerCycle = reader.GetInt32(iRandomSplitPerCycle);

            int iRandomStandardPerCycle = reader.GetOrdinal("RandomStandardPerCycle");
            if (!reader.IsDBNull(iRandomStandardPerCycle))
                jobSampleConfiguration.RandomStandardPerCycle = reader.GetInt32(iRandomStandardPerCycle);

            int iSuffix = reader.GetOrdinal("Suffix");
            if (!reader.IsDBNull(iSuffix))
                jobSampleConfiguration.Suffix = reader.GetString(iSuffix);

            // SampleNumber is a string column, unlike FirstSampleNumber and LastSampleNumber,
            // which are read as integers.
            int iSampleNumber = reader.GetOrdinal("SampleNumber");
            if (!reader.IsDBNull(iSampleNumber))
                jobSampleConfiguration.SampleNumber = reader.GetString(iSampleNumber);

            int iIncrementWithin = reader.GetOrdinal("IncrementWithin");
            if (!reader.IsDBNull(iIncrementWithin))
                jobSampleConfiguration.IncrementWithin = reader.GetDecimal(iIncrementWithin);

            int iDecimalPlaces = reader.GetOrdinal("DecimalPlaces");
            if (!reader.IsDBNull(iDecimalPlaces))
                jobSampleConfiguration.DecimalPlaces = reader.GetInt32(iDecimalPlaces);

            // The column and property are spelled NoofDigits, while the insert parameter is
            // noOfDigits; the insert factory's mapper links the two spellings.
            int iNoofDigits = reader.GetOrdinal("NoofDigits");
            if (!reader.IsDBNull(iNoofDigits))
                jobSampleConfiguration.NoofDigits = reader.GetInt32(iNoofDigits);

            int iFlags = reader.GetOrdinal("Flags");
            if (!reader.IsDBNull(iFlags))
                jobSampleConfiguration.Flags = reader.GetInt32(iFlags);

            int iJobSampleSequence = reader.GetOrdinal("JobSampleSequence");
            if (!reader.IsDBNull(iJobSampleSequence))
                jobSampleConfiguration.JobSampleSequence = reader.GetInt32(iJobSampleSequence);

            // Returned even if every column was NULL, in which case the object holds only its
            // initial values.
            return jobSampleConfiguration;
        }
    }

    #endregion

    #region SelectionFactory : GetJobSampleConfigurationByJobIDSelectionFactory

    /// <summary>
    /// SelectionFactory for GetJobSampleConfigurationByJobID
    /// </summary>
    internal sealed class GetJobSampleConfigurationByJobIDSelectionFactory : ISelectionFactory<long>
        , IDbToBusinessEntityNameMapper
    {
        /// <summary>
        /// Holds no fields; the one piece of input, the job ID, arrives as the method argument.
        /// </summary>
        public GetJobSampleConfigurationByJobIDSelectionFactory() { }

        /// <summary>
        /// The job ID goes through as given, with no check for zero or negative values; the
        /// procedure decides which rows match.
        /// </summary>
        public DbCommand ConstructSelectCommand(Database db, long jobID)
        {
            DbCommand selectCommand = db.GetStoredProcCommand("GetJobSampleConfigurationByJobID");
            // The parameter name has to match the procedure's parameter, and it is also the one
            // name this class's mapper accepts.
            db.AddInParameter(selectCommand, "jobID", DbType.Int64, jobID);
            return selectCommand;
        }

        public string MapDbParameterToBusinessEntityProperty(string dbParameter)
        {
            // Only the single parameter this command sends is listed; any other name throws
            // ArgumentException carrying that name.
            switch (dbParameter)
            {
                case "jobID": return "jobID";
                default:
                    throw new ArgumentException(dbParameter);
            }
        }
    }
    #endregion

    #region DomainObjectFactory : GetJobSampleConfigurationByJobIDFactory

    /// <summary>
    /// DomainObjectFactory for GetJobSampleConfigurationByJobID
    /// </summary>
    internal sealed class GetJobSampleConfigurationByJobIDFactory : IDomainObjectFactory<JobSampleConfiguration>
    {
        /// <summary>
        /// Performs the same column-by-column copy as the other two domain-object factories, so a
        /// row gives the same object whichever lookup produced it. Like them, it reads the current
        /// row only and leaves advancing the reader to the caller.
        /// </summary>
        public JobSampleConfiguration Construct(IDataReader reader)
        {
            JobSampleConfiguration jobSampleConfiguration = new JobSampleConfiguration();

            // Missing columns make GetOrdinal throw here as in the other factories, so the by-job
            // procedure must return the full column set.
            int iCreatedby = reader.GetOrdinal("CreatedBy");
            if (!reader.IsDBNull(iCreatedby))
                jobSampleConfiguration.CreatedBy = reader.GetString(iCreatedby);

            int iCreatedOn = reader.GetOrdinal("CreatedOn");
            if (!reader.IsDBNull(iCreatedOn))
                jobSampleConfiguration.CreatedOn = reader.GetDateTime(iCreatedOn);

            int iCycleSize = reader.GetOrdinal("CycleSize");
            if (!reader.IsDBNull(iCycleSize))
                jobSampleConfiguration.CycleSize = reader.GetInt32(iCycleSize);

            int iExtraBlankAt = reader.GetOrdinal("ExtraBlankAt");
            if (!reader.IsDBNull(iExtraBlankAt))
                jobSampleConfiguration.ExtraBlankAt = reader.GetInt32(iExtraBlankAt);

            int iFirstSampleNumber = reader.GetOrdinal("FirstSampleNumber");
            if (!reader.IsDBNull(iFirstSampleNumber))
                jobSampleConfiguration.FirstSampleNumber = reader.GetInt32(iFirstSampleNumber);

            int iFixedDuplicateAt = reader.GetOrdinal("FixedDuplicateAt");
            if (!reader.IsDBNull(iFixedDuplicateAt))
                jobSampleConfiguration.FixedDuplicateAt = reader.GetInt32(iFixedDuplicateAt);

            int iFixedStandardAt = reader.GetOrdinal("FixedStandardAt");
            if (!reader.IsDBNull(iFixedStandardAt))
                jobSampleConfiguration.FixedStandardAt = reader.GetInt32(iFixedStandardAt);

            int iIncrementBetween = reader.GetOrdinal("IncrementBetween");
            if (!reader.IsDBNull(iIncrementBetween))
                jobSampleConfiguration.IncrementBetween = reader.GetDecimal(iIncrementBetween);

            // JobID is the 64-bit column and needs GetInt64; GetInt32 on it would throw.
            int iJobID = reader.GetOrdinal("JobID");
            if (!reader.IsDBNull(iJobID))
                jobSampleConfiguration.JobID = reader.GetInt64(iJobID);

            int iJobSampleConfigurationID = reader.GetOrdinal("JobSampleConfigurationID");
            if (!reader.IsDBNull(iJobSampleConfigurationID))
                jobSampleConfiguration.JobSampleConfigurationID = reader.GetInt32(iJobSampleConfigurationID);

            int iLastSampleNumber = reader.GetOrdinal("LastSampleNumber");
            if (!reader.IsDBNull(iLastSampleNumber))
                jobSampleConfiguration.LastSampleNumber = reader.GetInt32(iLastSampleNumber);

            int iLastUpdatedBy = reader.GetOrdinal("LastUpdatedBy");
            if (!reader.IsDBNull(iLastUpdatedBy))
                jobSampleConfiguration.LastUpdatedBy = reader.GetString(iLastUpdatedBy);

            int iLastUpdatedOn = reader.GetOrdinal("LastUpdatedOn");
            if (!reader.IsDBNull(iLastUpdatedOn))
                jobSampleConfiguration.LastUpdatedOn = reader.GetDateTime(iLastUpdatedOn);

            // A bit column read with GetBoolean; the insert side sends it as DbType.Boolean.
            int iNumberInRanges = reader.GetOrdinal("NumberInRanges");
            if (!reader.IsDBNull(iNumberInRanges))
                jobSampleConfiguration.NumberInRanges = reader.GetBoolean(iNumberInRanges);

            int iPrefix = reader.GetOrdinal("Prefix");
            if (!reader.IsDBNull(iPrefix))
                jobSampleConfiguration.Prefix = reader.GetString(iPrefix);

            int iRandomDuplicatePerCycle = reader.GetOrdinal("RandomDuplicatePerCycle");
            if (!reader.IsDBNull(iRandomDuplicatePerCycle))
                jobSampleConfiguration.RandomDuplicatePerCycle = reader.GetInt32(iRandomDuplicatePerCycle);

            int iRandomSplitPerCycle = reader.GetOrdinal("RandomSplitPerCycle");
            if (!reader.IsDBNull(iRandomSplitPerCycle))
                jobSampleConfiguration.RandomSplitPerCycle = reader.GetInt32(iRandomSplitPerCycle);

            int iRandomStandardPerCycle = reader.GetOrdinal("RandomStandardPerCycle");
            if (!reader.IsDBNull(iRandomStandardPerCycle))
                jobSampleConfiguration.RandomStandardPerCycle = reader.GetInt32(iRandomStandardPerCycle);

            int iSuffix = reader.GetOrdinal("Suffix");
            if (!reader.IsDBNull(iSuffix))
                jobSampleConfiguration.Suffix = reader.GetString(iSuffix);

            int iSampleNumber = reader.GetOrdinal("SampleNumber");
            if (!reader.IsDBNull(iSampleNumber))
                jobSampleConfiguration.SampleNumber = reader.GetString(iSampleNumber);

            int iIncrementWithin = reader.GetOrdinal("IncrementWithin");
            if (!reader.IsDBNull(iIncrementWithin))
                jobSampleConfiguration.IncrementWithin = reader.GetDecimal(iIncrementWithin);

            int iDecimalPlaces = reader.GetOrdinal("DecimalPlaces");
            if (!reader.IsDBNull(iDecimalPlaces))
                jobSampleConfiguration.DecimalPlaces = reader.GetInt32(iDecimalPlaces);

            int iNoofDigits = reader.GetOrdinal("NoofDigits");
            if (!reader.IsDBNull(iNoofDigits))
                jobSampleConfiguration.NoofDigits = reader.GetInt32(iNoofDigits);

            int iFlags = reader.GetOrdinal("Flags");
            if (!reader.IsDBNull(iFlags))
                jobSampleConfiguration.Flags = reader.GetInt32(iFlags);

            int iJobSampleSequence = reader.GetOrdinal("JobSampleSequence");
            if (!reader.IsDBNull(iJobSampleSequence))
                jobSampleConfiguration.JobSampleSequence = reader.GetInt32(iJobSampleSequence);

            // One object per call; the repository's Find gathers the results into the list it
            // returns.
            return jobSampleConfiguration;
        }
    }

    #endregion

    #region SelectionFactory : GetJobSampleConfigurationByJobSampleConfigurationIDSelectionFactory

    /// <summary>
    /// SelectionFactory for GetJobSampleConfigurationByJobSampleConfigurationID
    /// </summary>
    internal sealed class GetJobSampleConfigurationByJobSampleConfigurationIDSelectionFactory : ISelectionFactory<Int32>
        , IDbToBusinessEntityNameMapper
    {
        /// <summary>
        /// Holds no fields and only wraps the key lookup.
        /// </summary>
        public GetJobSampleConfigurationByJobSampleConfigurationIDSelectionFactory() { }

        /// <summary>
        /// Builds the lookup by primary key with a single Int32 parameter, the same type the
        /// insert's output parameter uses for the key.
        /// </summary>
        public DbCommand ConstructSelectCommand(Database db, Int32 jobSampleConfigurationID)
        {
            DbCommand selectCommand = db.GetStoredProcCommand("GetJobSampleConfigurationByJobSampleConfigurationID");
            // The name jobSampleConfigurationID is shared with the insert's output parameter and
            // the delete command, each on its own command object.
            db.AddInParameter(selectCommand, "jobSampleConfigurationID", DbType.Int32, jobSampleConfigurationID);
            return selectCommand;
        }

        /// <summary>
        /// Used only if a validation error is raised by this procedure.
        /// </summary>
        public string MapDbParameterToBusinessEntityProperty(string dbParameter)
        {
            switch (dbParameter)
            {
                // The camel-case parameter maps to the JobSampleConfigurationID property, so a
                // validation error reported on it names the property.
                case "jobSampleConfigurationID": return "JobSampleConfigurationID";
                default:
                    throw new ArgumentException(dbParameter);
            }
        }
    }
    #endregion

    #region DomainObjectFactory : GetJobSampleConfigurationByJobSampleConfigurationIDFactory

    /// <summary>
    /// DomainObjectFactory for GetJobSampleConfigurationByJobSampleConfigurationID
    /// </summary>
    internal sealed class GetJobSampleConfigurationByJobSampleConfigurationIDFactory : IDomainObjectFactory<JobSampleConfiguration>
    {
        /// <summary>
        /// Used with the repository's FindOne; it reads the same 25 columns as the two list
        /// factories.
        /// </summary>
        public JobSampleConfiguration Construct(IDataReader reader)
        {
            JobSampleConfiguration jobSampleConfiguration = new JobSampleConfiguration();

            // As in the other factories, each column needs its own IsDBNull test before the typed
            // getter.
            int iCreatedby = reader.GetOrdinal("CreatedBy");
            if (!reader.IsDBNull(iCreatedby))
                jobSampleConfiguration.CreatedBy = reader.GetString(iCreatedby);

            int iCreatedOn = reader.GetOrdinal("CreatedOn");
            if (!reader.IsDBNull(iCreatedOn))
                jobSampleConfiguration.CreatedOn = reader.GetDateTime(iCreatedOn);

            int iCycleSize = reader.GetOrdinal("CycleSize");
            if (!reader.IsDBNull(iCycleSize))
                jobSampleConfiguration.CycleSize = reader.GetInt32(iCycleSize);

            int iExtraBlankAt = reader.GetOrdinal("ExtraBlankAt");
            if (!reader.IsDBNull(iExtraBlankAt))
                jobSampleConfiguration.ExtraBlankAt = reader.GetInt32(iExtraBlankAt);

            int iFirstSampleNumber = reader.GetOrdinal("FirstSampleNumber");
            if (!reader.IsDBNull(iFirstSampleNumber))
                jobSampleConfiguration.FirstSampleNumber = reader.GetInt32(iFirstSampleNumber);

            int iFixedDuplicateAt = reader.GetOrdinal("FixedDuplicateAt");
            if (!reader.IsDBNull(iFixedDuplicateAt))
                jobSampleConfiguration.FixedDuplicateAt = reader.GetInt32(iFixedDuplicateAt);

            int iFixedStandardAt = reader.GetOrdinal("FixedStandardAt");
            if (!reader.IsDBNull(iFixedStandardAt))
                jobSampleConfiguration.FixedStandardAt = reader.GetInt32(iFixedStandardAt);

            int iIncrementBetween = reader.GetOrdinal("IncrementBetween");
            if (!reader.IsDBNull(iIncrementBetween))
                jobSampleConfiguration.IncrementBetween = reader.GetDecimal(iIncrementBetween);

            int iJobID = reader.GetOrdinal("JobID");
            if (!reader.IsDBNull(iJobID))
                jobSampleConfiguration.JobID = reader.GetInt64(iJobID);

            int iJobSampleConfigurationID = reader.GetOrdinal("JobSampleConfigurationID");
            if (!reader.IsDBNull(iJobSampleConfigurationID))
                jobSampleConfiguration.JobSampleConfigurationID = reader.GetInt32(iJobSampleConfigurationID);

            int iLastSampleNumber = reader.GetOrdinal("LastSampleNumber");
            if (!reader.IsDBNull(iLastSampleNumber))
                jobSampleConfiguration.LastSampleNumber = reader.GetInt32(iLastSampleNumber);

            int iLastUpdatedBy = reader.GetOrdinal("LastUpdatedBy");
            if (!reader.IsDBNull(iLastUpdatedBy))
                jobSampleConfiguration.LastUpdatedBy = reader.GetString(iLastUpdatedBy);

            int iLastUpdatedOn = reader.GetOrdinal("LastUpdatedOn");
            if (!reader.IsDBNull(iLastUpdatedOn))
                jobSampleConfiguration.LastUpdatedOn = reader.GetDateTime(iLastUpdatedOn);

            int iNumberInRanges = reader.GetOrdinal("NumberInRanges");
            if (!reader.IsDBNull(iNumberInRanges))
                jobSampleConfiguration.NumberInRanges = reader.GetBoolean(iNumberInRanges);

            int iPrefix = reader.GetOrdinal("Prefix");
            if (!reader.IsDBNull(iPrefix))
                jobSampleConfiguration.Prefix = reader.GetString(iPrefix);

            int iRandomDuplicatePerCycle = reader.GetOrdinal("RandomDuplicatePerCycle");
            if (!reader.IsDBNull(iRandomDuplicatePerCycle))
                jobSampleConfiguration.RandomDuplicatePerCycle = reader.GetInt32(iRandomDuplicatePerCycle);

            int iRandomSplitPerCycle = reader.GetOrdinal("RandomSplitPerCycle");
            if (!reader.IsDBNull(iRandomSplitPerCycle))
                jobSampleConfiguration.RandomSplitPerCycle = reader.GetInt32(iRandomSplitPerCycle);

            int iRandomStandardPerCycle = reader.GetOrdinal("RandomStandardPerCycle");
            if (!reader.IsDBNull(iRandomStandardPerCycle))
                jobSampleConfiguration.RandomStandardPerCycle = reader.GetInt32(iRandomStandardPerCycle);

            int iSuffix = reader.GetOrdinal("Suffix");
            if (!reader.IsDBNull(iSuffix))
                jobSampleConfiguration.Suffix = reader.GetString(iSuffix);

            int iSampleNumber = reader.GetOrdinal("SampleNumber");
            if (!reader.IsDBNull(iSampleNumber))
                jobSampleConfiguration.SampleNumber = reader.GetString(iSampleNumber);

            int iIncrementWithin = reader.GetOrdinal("IncrementWithin");
            if (!reader.IsDBNull(iIncrementWithin))
                jobSampleConfiguration.IncrementWithin = reader.GetDecimal(iIncrementWithin);

            int iDecimalPlaces = reader.GetOrdinal("DecimalPlaces");
            if (!reader.IsDBNull(iDecimalPlaces))
                jobSampleConfiguration.DecimalPlaces = reader.GetInt32(iDecimalPlaces);

            int iNoofDigits = reader.GetOrdinal("NoofDigits");
            if (!reader.IsDBNull(iNoofDigits))
                jobSampleConfiguration.NoofDigits = reader.GetInt32(iNoofDigits);

            int iFlags = reader.GetOrdinal("Flags");
            if (!reader.IsDBNull(iFlags))
                jobSampleConfiguration.Flags = reader.GetInt32(iFlags);

            int iJobSampleSequence = reader.GetOrdinal("JobSampleSequence");
            if (!reader.IsDBNull(iJobSampleSequence))
                jobSampleConfiguration.JobSampleSequence = reader.GetInt32(iJobSampleSequence);

            // The returned object carries whatever key the row held, which is the key the caller
            // asked for only if the procedure filters by it.
            return jobSampleConfiguration;
        }
    }

    #endregion

    #region InsertFactory : JobSampleConfigurationInsertFactory

    /// <summary>
    /// InsertFactory for JobSampleConfiguration
    /// </summary>
    internal sealed class JobSampleConfigurationInsertFactory : IInsertFactory<JobSampleConfiguration>
        , IDbToBusinessEntityNameMapper
    {
        /// <summary>
        /// Holds no fields; all input comes from the entity passed to each method.
        /// </summary>
        public JobSampleConfigurationInsertFactory() { }

        /// <summary>
        /// Adds 24 input parameters and one output parameter for the new key to the
        /// InsertJobSampleConfiguration command, returning it unexecuted. Each property other than
        /// JobID is compared with null first: a null value is still registered with the same name
        /// and DbType but with no value, so the parameter list has the same names whatever the
        /// entity holds.
        /// </summary>
        public DbCommand ConstructInsertCommand(Database db, JobSampleConfiguration jobSampleConfiguration)
        {
            // The procedure name has to match the stored procedure; the parameter names added
            // below have to match its parameters.
            DbCommand insertCommand = db.GetStoredProcCommand("InsertJobSampleConfiguration");

            // Set Insert SP Parameter
            if (jobSampleConfiguration.CreatedBy == null)
                db.AddInParameter(insertCommand, "createdBy", DbType.String);
            else
                db.AddInParameter(insertCommand, "createdBy", DbType.String, jobSampleConfiguration.CreatedBy);

            // The same null/value branch repeats for each property below; only the parameter name
            // and DbType change.
            if (jobSampleConfiguration.CreatedOn == null)
                db.AddInParameter(insertCommand, "createdOn", DbType.DateTime);
            else
                db.AddInParameter(insertCommand, "createdOn", DbType.DateTime, jobSampleConfiguration.CreatedOn);

            if (jobSampleConfiguration.CycleSize == null)
                db.AddInParameter(insertCommand, "cycleSize", DbType.Int32);
            else
                db.AddInParameter(insertCommand, "cycleSize", DbType.Int32, jobSampleConfiguration.CycleSize);

            if (jobSampleConfiguration.ExtraBlankAt == null)
                db.AddInParameter(insertCommand, "extraBlankAt", DbType.Int32);
            else
                db.AddInParameter(insertCommand, "extraBlankAt", DbType.Int32, jobSampleConfiguration.ExtraBlankAt);

            if (jobSampleConfiguration.FirstSampleNumber == null)
                db.AddInParameter(insertCommand, "firstSampleNumber", DbType.Int32);
            else
                db.AddInParameter(insertCommand, "firstSampleNumber", DbType.Int32, jobSampleConfiguration.FirstSampleNumber);

            if (jobSampleConfiguration.FixedDuplicateAt == null)
                db.AddInParameter(insertCommand, "fixedDuplicateAt", DbType.Int32);
            else
                db.AddInParameter(insertCommand, "fixedDuplicateAt", DbType.Int32, jobSampleConfiguration.FixedDuplicateAt);

            if (jobSampleConfiguration.FixedStandardAt == null)
                db.AddInParameter(insertCommand, "fixedStandardAt", DbType.Int32);
            else
                db.AddInParameter(insertCommand, "fixedStandardAt", DbType.Int32, jobSampleConfiguration.FixedStandardAt);

            // Both increments are sent as DbType.Currency; the read side takes them back with
            // GetDecimal.
            if (jobSampleConfiguration.IncrementBetween == null)
                db.AddInParameter(insertCommand, "incrementBetween", DbType.Currency);
            else
                db.AddInParameter(insertCommand, "incrementBetween", DbType.Currency, jobSampleConfiguration.IncrementBetween);

            if (jobSampleConfiguration.LastSampleNumber == null)
                db.AddInParameter(insertCommand, "lastSampleNumber", DbType.Int32);
            else
                db.AddInParameter(insertCommand, "lastSampleNumber", DbType.Int32, jobSampleConfiguration.LastSampleNumber);

            // JobID is added without a null branch, so whatever value the entity holds is sent.
            db.AddInParameter(insertCommand, "jobID", DbType.Int64, jobSampleConfiguration.JobID);
            // Registered as an output parameter for the procedure to fill; SetNewID reads it by
            // the same name after execution, so the two names must stay the same.
            db.AddOutParameter(insertCommand, "jobSampleConfigurationID", DbType.Int32, jobSampleConfiguration.JobSampleConfigurationID);

            if (jobSampleConfiguration.LastUpdatedBy == null)
                db.AddInParameter(insertCommand, "lastUpdatedBy", DbType.String);
            else
                db.AddInParameter(insertCommand, "lastUpdatedBy", DbType.String, jobSampleConfiguration.LastUpdatedBy);

            if (jobSampleConfiguration.LastUpdatedOn == null)
                db.AddInParameter(insertCommand, "lastUpdatedOn", DbType.DateTime);
            else
                db.AddInParameter(insertCommand, "lastUpdatedOn", DbType.DateTime, jobSampleConfiguration.LastUpdatedOn);

            // A bit parameter, matching the GetBoolean read in the domain-object factories.
            if (jobSampleConfiguration.NumberInRanges == null)
                db.AddInParameter(insertCommand, "numberInRanges", DbType.Boolean);
            else
                db.AddInParameter(insertCommand, "numberInRanges", DbType.Boolean, jobSampleConfiguration.NumberInRanges);

            if (jobSampleConfiguration.Prefix == null)
                db.AddInParameter(insertCommand, "prefix", DbType.String);
            else
                db.AddInParameter(insertCommand, "prefix", DbType.String, jobSampleConfiguration.Prefix);

            if (jobSampleConfiguration.RandomDuplicatePerCycle == null)
                db.AddInParameter(insertCommand, "randomDuplicatePerCycle", DbType.Int32);
            else
                db.AddInParameter(insertCommand, "randomDuplicatePerCycle", DbType.Int32, jobSampleConfiguration.RandomDuplicatePerCycle);

            if (jobSampleConfiguration.RandomSplitPerCycle == null)
                db.AddInParameter(insertCommand, "randomSplitPerCycle", DbType.Int32);
            else
                db.AddInParameter(insertCommand, "randomSplitPerCycle", DbType.Int32, jobSampleConfiguration.RandomSplitPerCycle);

            if (jobSampleConfiguration.RandomStandardPerCycle == null)
                db.AddInParameter(insertCommand, "randomStandardPerCycle", DbType.Int32);
            else
                db.AddInParameter(insertCommand, "randomStandardPerCycle", DbType.Int32, jobSampleConfiguration.RandomStandardPerCycle);

            if (jobSampleConfiguration.Suffix == null)
                db.AddInParameter(insertCommand, "suffix", DbType.String);
            else
                db.AddInParameter(insertCommand, "suffix", DbType.String, jobSampleConfiguration.Suffix);

            // SampleNumber goes in as a string, while FirstSampleNumber and LastSampleNumber go in
            // as Int32.
            if (jobSampleConfiguration.SampleNumber == null)
                db.AddInParameter(insertCommand, "sampleNumber", DbType.String);
            else
                db.AddInParameter(insertCommand, "sampleNumber", DbType.String, jobSampleConfiguration.SampleNumber);

            if (jobSampleConfiguration.IncrementWithin == null)
                db.AddInParameter(insertCommand, "incrementWithin", DbType.Currency);
            else
                db.AddInParameter(insertCommand, "incrementWithin", DbType.Currency, jobSampleConfiguration.IncrementWithin);

            if (jobSampleConfiguration.DecimalPlaces == null)
                db.AddInParameter(insertCommand, "decimalPlaces", DbType.Int32);
            else
                db.AddInParameter(insertCommand, "decimalPlaces", DbType.Int32, jobSampleConfiguration.DecimalPlaces);

            // The parameter is noOfDigits while the property is NoofDigits; the mapper below pairs
            // them.
            if (jobSampleConfiguration.NoofDigits == null)
                db.AddInParameter(insertCommand, "noOfDigits", DbType.Int32);
            else
                db.AddInParameter(insertCommand, "noOfDigits", DbType.Int32, jobSampleConfiguration.NoofDigits);

            if (jobSampleConfiguration.Flags == null)
                db.AddInParameter(insertCommand, "flags", DbType.Int32);
            else
                db.AddInParameter(insertCommand, "flags", DbType.Int32, jobSampleConfiguration.Flags);

            if (jobSampleConfiguration.JobSampleSequence == null)
                db.AddInParameter(insertCommand, "jobSampleSequence", DbType.Int32);
            else
                db.AddInParameter(insertCommand, "jobSampleSequence", DbType.Int32, jobSampleConfiguration.JobSampleSequence);

            // Executing the command and then calling SetNewID is left to the caller, since the
            // output value exists only after execution.
            return insertCommand;
        }

        /// <summary>
        /// Must be called after the insert command has run, since the output parameter has no value
        /// before that.
        /// </summary>
        public void SetNewID(Database db, DbCommand command, JobSampleConfiguration jobSampleConfiguration)
        {
            // The unboxing cast to Int32 throws InvalidCastException if the output parameter holds
            // DBNull, for example when the procedure did not assign it.
            Int32 newId = (Int32)db.GetParameterValue(command, "jobSampleConfigurationID");
            // Writes the key onto the same object the caller passed in, so the caller sees the new
            // ID without a return value.
            jobSampleConfiguration.JobSampleConfigurationID = newId;
        }

        /// <summary>
        /// Lists each of the 24 input parameter names used above, one case per name; the output key
        /// is not listed.
        /// </summary>
        public string MapDbParameterToBusinessEntityProperty(string dbParameter)
        {
            switch (dbParameter)
            {
                // Most cases only raise the first letter, e.g. createdBy becomes CreatedBy.
                case "createdBy": return "CreatedBy";
                case "createdOn": return "CreatedOn";
                case "cycleSize": return "CycleSize";
                case "extraBlankAt": return "ExtraBlankAt";
                case "firstSampleNumber": return "FirstSampleNumber";
                case "fixedDuplicateAt": return "FixedDuplicateAt";
                case "fixedStandardAt": return "FixedStandardAt";
                case "incrementBetween": return "IncrementBetween";
                case "jobID": return "JobID";
                case "lastSampleNumber": return "LastSampleNumber";
                case "lastUpdatedBy": return "LastUpdatedBy";
                case "lastUpdatedOn": return "LastUpdatedOn";
                case "numberInRanges": return "NumberInRanges";
                case "prefix": return "Prefix";
                case "randomDuplicatePerCycle": return "RandomDuplicatePerCycle";
                case "randomSplitPerCycle": return "RandomSplitPerCycle";
                case "randomStandardPerCycle": return "RandomStandardPerCycle";
                case "suffix": return "Suffix";
                case "sampleNumber": return "SampleNumber";
                case "incrementWithin": return "IncrementWithin";
                case "decimalPlaces": return "DecimalPlaces";
                // The only pair that differs beyond the first letter: noOfDigits maps to
                // NoofDigits, matching the property and column spelling.
                case "noOfDigits": return "NoofDigits";
                case "flags": return "Flags";
                case "jobSampleSequence": return "JobSampleSequence";
                default:
                    // An unlisted name, such as a parameter added to the command above but not
                    // here, ends in ArgumentException.
                    throw new ArgumentException(dbParameter);
            }
        }
    }

    #endregion

    #region DeleteFactory : JobSampleConfigurationDeleteFactory

    /// <summary>
    /// DeleteFactory for JobSampleConfiguration
    /// </summary>
    internal sealed class JobSampleConfigurationDeleteFactory : IDeleteFactory<Int32>
        , IDbToBusinessEntityNameMapper
    {
        /// <summary>
        /// Holds no fields; the key to delete arrives as the method argument.
        /// </summary>
        public JobSampleConfigurationDeleteFactory() { }

        /// <summary>
        /// Deletes by key alone, so only the ID is needed, not the whole entity.
        /// </summary>
        public DbCommand ConstructDeleteCommand(Database db, Int32 jobSampleConfigurationID)
        {
            DbCommand deleteCommand = db.GetStoredProcCommand("DeleteJobSampleConfiguration");
            // Int32 to match the key type used by the lookup and the insert's output parameter.
            db.AddInParameter(deleteCommand, "jobSampleConfigurationID", DbType.Int32, jobSampleConfigurationID);
            return deleteCommand;
        }

        /// <summary>
        /// Used only when the delete procedure raises a validation error.
        /// </summary>
        public string MapDbParameterToBusinessEntityProperty(string dbParameter)
        {
            switch (dbParameter)
            {
                // Only the key parameter is known; it maps to the lower-case name
                // jobSampleConfigurationID.
                case "jobSampleConfigurationID": return "jobSampleConfigurationID";
                default:
                    // Any other name throws with that name as the message.
                    throw new ArgumentException(dbParameter);
            }
        }
    }
    #endregion
    
    #endregion

}
