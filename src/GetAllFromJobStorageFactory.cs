/*
 * Builds the stored-procedure commands that fetch job storage and job storage regime rows, and
 * turns each fetched row into a JobStorage or JobStorageRegime entity. The selection factories
 * only create a DbCommand from an Enterprise Library Database and, in the by-ID cases, bind one
 * Int32 input parameter; they never open a connection or execute anything. The domain object
 * factories only read the reader's current row, so whoever runs the command must advance the
 * reader before each Construct call and is responsible for disposing it. Each selection factory
 * also maps procedure parameter names back to names a caller can report, the lookup that a handler
 * like JobReportControlRepository.HandleSqlException uses when a procedure raises a validation
 * error.
 */
using System;
using System.Data;
using System.Data.Common;

using Microsoft.Practices.EnterpriseLibrary.Data;

using BraveNor.LIMS.DAL.BusinessEntities;

namespace BraveNor.LIMS.DAL.DataAccess
{
    #region Selection Factories

    /// <summary>
    /// Selection Factory for JobStorage type objects.
    /// </summary>
    internal sealed class GetAllFromJobStorageSelectionFactory : ISelectionFactory<NullableIdentity>
    {
        /// <summary>
        /// Constructs the select command.  All Job Storages are retrieved.
        /// </summary>
        /// <param name="db">The db.</param>
        /// <param name="nullableIdentity">The nullable identity.</param>
        /// <returns>A DB Command.</returns>
        public DbCommand ConstructSelectCommand(Database db, NullableIdentity nullableIdentity)
        {
            // The identity argument is never read and no parameter is bound, so every
            // NullableIdentity value, including a default-constructed one, yields the same
            // command; the procedure alone decides which rows come back and in what order.
            return db.GetStoredProcCommand("GetAllFromJobStorage");
        }
       
        /// <summary>
        /// Maps the db parameter to business entity property.
        /// </summary>
        /// <param name="dbParameter">The db parameter.</param>
        /// <returns>The property name that corresponds to the parameter name in the database.</returns>
        public string MapDbParameterToBusinessEntityProperty(string dbParameter)
        {
            // Because this command binds no parameters, there is no name to map, and every input,
            // including null, ends in an ArgumentException whose ParamName is the value passed in.
            // A handler that splits a procedure's "name:message" error text and maps the name
            // through this method will see that exception thrown from the mapping call itself.
            throw new ArgumentException(string.Format(System.Globalization.CultureInfo.CurrentCulture, Generic.GenericResources.InvalidParameterName), dbParameter);
        }
    }

    /// <summary>
    /// Selection Factory for JobStorageRegime type objects.
    /// </summary>
    internal sealed class GetAllFromJobStorageRegimeSelectionFactory : ISelectionFactory<NullableIdentity>
    {
        /// <summary>
        /// Constructs the select command.  All Job Storage Regimes are retrieved.
        /// </summary>
        /// <param name="db">The db.</param>
        /// <param name="nullableIdentity">The nullable identity.</param>
        /// <returns>A DB Command.</returns>
        public DbCommand ConstructSelectCommand(Database db, NullableIdentity nullableIdentity)
        {
            // Like the job storage variant, this ignores its identity argument and binds nothing,
            // so the same parameterless command is produced on every call.
            return db.GetStoredProcCommand("GetAllFromJobStorageRegime");
        }

        /// <summary>
        /// Maps the db parameter to business entity property.
        /// </summary>
        /// <param name="dbParameter">The db parameter.</param>
        /// <returns>The property name that corresponds to the parameter name in the database.</returns>
        public string MapDbParameterToBusinessEntityProperty(string dbParameter)
        {
            // As with the job storage variant, no parameter exists to map, so every name is
            // rejected with an ArgumentException carrying that name as ParamName.
            throw new ArgumentException(string.Format(System.Globalization.CultureInfo.CurrentCulture, Generic.GenericResources.InvalidParameterName), dbParameter);
        }
    }

    /// <summary>
    /// Selection Factory for JobStorage type objects.
    /// </summary>
    internal sealed class GetJobStorageByJobStorageIDSelectionFactory : ISelectionFactory<int>
    {
        /// <summary>
        /// Constructs the select command.  The Job Storage with the given ID is retrieved.
        /// </summary>
        /// <param name="db">The db.</param>
        /// <param name="jobStorageID">The job storage ID.</param>
        /// <returns>A DB Command.</returns>
        public DbCommand ConstructSelectCommand(Database db, int jobStorageID)
        {
            // GetStoredProcCommand returns a command whose CommandType is StoredProcedure and
            // whose text is the procedure name; nothing connects or runs here.
            DbCommand getStoredProcCommand = db.GetStoredProcCommand("GetJobStorageByJobStorageID");

            // The name "jobStorageID" has to match both the procedure's own parameter and the only
            // name the mapping method below accepts; renaming one without the others breaks either
            // the call or the error mapping. The int is bound as DbType.Int32, so an ID of 42 is
            // sent as the 32-bit value 42 without conversion.
            db.AddInParameter(getStoredProcCommand, "jobStorageID", DbType.Int32, jobStorageID);

            // The command is handed back unexecuted, so the caller decides the connection and any
            // transaction it runs in.
            return getStoredProcCommand;
        }

        /// <summary>
        /// Maps the db parameter to business entity property.
        /// </summary>
        /// <param name="dbParameter">The db parameter.</param>
        /// <returns>The property name that corresponds to the parameter name in the database.</returns>
        public string MapDbParameterToBusinessEntityProperty(string dbParameter)
        {
            // A C# string switch compares ordinally and case-sensitively, so only the exact
            // spelling "jobStorageID" matches; "JobStorageID" or "@jobStorageID" falls through to
            // the default branch.
            switch (dbParameter)
            {
                case "jobStorageID":
                    // The returned value keeps the parameter's lower-case leading letter, so it
                    // differs in case from the JobStorageID property that the domain factories
                    // assign.
                    return "jobStorageID";
                default:
                    // Any other name, including null, is rejected; the message comes from the
                    // shared InvalidParameterName resource and the offending name becomes the
                    // exception's ParamName.
                    throw new ArgumentException(string.Format(System.Globalization.CultureInfo.CurrentCulture, Generic.GenericResources.InvalidParameterName), dbParameter);
            }
        }
    }

    /// <summary>
    /// Selection Factory for JobStorageRegime type objects.
    /// </summary>
    internal sealed class GetJobStorageRegimeByJobStorageIDSelectionFactory : ISelectionFactory<int>
    {
        /// <summary>
        /// Constructs the select command.  The Job Storage Regime with the given ID is retrieved.
        /// </summary>
        /// <param name="db">The db.</param>
        /// <param name="jobStorageRegimeID">The job storage regime ID.</param>
        /// <returns>A DB Command.</returns>
        public DbCommand ConstructSelectCommand(Database db, int jobStorageRegimeID)
        {
            // The procedure called here selects by regime ID, and the integer argument is passed
            // straight through as that regime ID value.
            DbCommand getStoredProcCommand = db.GetStoredProcCommand("GetJobStorageRegimeByJobStorageRegimeID");

            // Bound as DbType.Int32 under the name "jobStorageRegimeID", which is also the only
            // name the mapping method below accepts.
            db.AddInParameter(getStoredProcCommand, "jobStorageRegimeID", DbType.Int32, jobStorageRegimeID);

            // Returned unexecuted, like the other selection commands.
            return getStoredProcCommand;
        }

        /// <summary>
        /// Maps the db parameter to business entity property.
        /// </summary>
        /// <param name="dbParameter">The db parameter.</param>
        /// <returns>The property name that corresponds to the parameter name in the database.</returns>
        public string MapDbParameterToBusinessEntityProperty(string dbParameter)
        {
            // Same exact, case-sensitive match as the job storage factory: only
            // "jobStorageRegimeID" maps, returned unchanged, and every other value throws.
            switch (dbParameter)
            {
                case "jobStorageRegimeID":
                    return "jobStorageRegimeID";
                default:
                    throw new ArgumentException(string.Format(System.Globalization.CultureInfo.CurrentCulture, Generic.GenericResources.InvalidParameterName), dbParameter);
            }
        }
    }

    #endregion


    #region Factories

    /// <summary>
    /// Factory for constructing JobStorage type objects.
    /// </summary>
    internal class GetAllFromJobStorageFactory : IDomainObjectFactory<JobStorage>
    {

        /// <summary>
        /// Constructs a JobStorage object given a IDataReader.
        /// </summary>
        /// <param name="reader">The data reader.</param>
        /// <returns>A Job Storage.</returns>
        public JobStorage Construct(IDataReader reader)
        {
            // A new entity is created on every call and filled from the reader's current row only;
            // the reader is never advanced here. A NULL column leaves its property untouched, for
            // example a row with CoarseFreeDays NULL and CoarseHoldDays 14 yields an entity whose
            // CoarseHoldDays is 14 and whose CoarseFreeDays keeps the value JobStorage's
            // constructor gave it.
            JobStorage domainObject = new JobStorage();

            // ClientStorageConfigurationID
            int ordinalClientStorageConfigurationID = reader.GetOrdinal("ClientStorageConfigurationID");
            // GetOrdinal looks each column up by name and throws if the result set lacks it, so
            // the procedure must return every column read in this method even when the value is
            // NULL. The IsDBNull check guards the typed getter, which would otherwise throw on a
            // NULL value.
            if (!reader.IsDBNull(ordinalClientStorageConfigurationID))
            {
                // Typed getters do no widening or narrowing, so with a SqlClient reader this
                // column must arrive as a 32-bit integer; a bigint or decimal column would throw
                // InvalidCastException here.
                domainObject.ClientStorageConfigurationID = reader.GetInt32(ordinalClientStorageConfigurationID);
            }

            // CoarseFreeDays
            int ordinalCoarseFreeDays = reader.GetOrdinal("CoarseFreeDays");
            if (!reader.IsDBNull(ordinalCoarseFreeDays))
            {
                // Free days and hold days are copied as separate raw integers; no sum, range check
                // or relation between them is computed here.
                domainObject.CoarseFreeDays = reader.GetInt32(ordinalCoarseFreeDays);
            }

            // CoarseHoldDays
            int ordinalCoarseHoldDays = reader.GetOrdinal("CoarseHoldDays");
            if (!reader.IsDBNull(ordinalCoarseHoldDays))
            {
                domainObject.CoarseHoldDays = reader.GetInt32(ordinalCoarseHoldDays);
            }

            // CoarseStorageActionID
            int ordinalCoarseStorageActionID = reader.GetOrdinal("CoarseStorageActionID");
            if (!reader.IsDBNull(ordinalCoarseStorageActionID))
            {
                // Storage action IDs are kept as plain integers; no lookup against a list of
                // actions happens in this factory.
                domainObject.CoarseStorageActionID = reader.GetInt32(ordinalCoarseStorageActionID);
            }

            // Comments
            int ordinalComments = reader.GetOrdinal("Comments");
            if (!reader.IsDBNull(ordinalComments))
            {
                // Comments is read as text; an empty string stays empty, and only a database NULL
                // leaves the property unset.
                domainObject.Comments = reader.GetString(ordinalComments);
            }

            // CreatedBy
            int ordinalCreatedBy = reader.GetOrdinal("CreatedBy");
            if (!reader.IsDBNull(ordinalCreatedBy))
            {
                domainObject.CreatedBy = reader.GetString(ordinalCreatedBy);
            }

            // CreatedOn
            int ordinalCreatedOn = reader.GetOrdinal("CreatedOn");
            if (!reader.IsDBNull(ordinalCreatedOn))
            {
                // The stored date and time is copied as returned by the reader; no time zone
                // conversion is applied here.
                domainObject.CreatedOn = reader.GetDateTime(ordinalCreatedOn);
            }

            // Flags
            int ordinalFlags = reader.GetOrdinal("Flags");
            if (!reader.IsDBNull(ordinalFlags))
            {
                // Flags is copied as one integer; its individual bits are not interpreted in this
                // code.
                domainObject.Flags = reader.GetInt32(ordinalFlags);
            }

            // JobID
            int ordinalJobID = reader.GetOrdinal("JobID");
            if (!reader.IsDBNull(ordinalJobID))
            {
                // JobID is read with GetInt64, unlike the 32-bit IDs around it, so the column must
                // be a 64-bit integer; with a SqlClient reader a 32-bit column would make this
                // call throw.
                domainObject.JobID = reader.GetInt64(ordinalJobID);
            }

            // JobStorageID
            int ordinalJobStorageID = reader.GetOrdinal("JobStorageID");
            if (!reader.IsDBNull(ordinalJobStorageID))
            {
                // The entity's own key, read as 32-bit to match the Int32 value that
                // GetJobStorageByJobStorageIDSelectionFactory binds.
                domainObject.JobStorageID = reader.GetInt32(ordinalJobStorageID);
            }

            // LastUpdatedBy
            int ordinalLastUpdatedBy = reader.GetOrdinal("LastUpdatedBy");
            if (!reader.IsDBNull(ordinalLastUpdatedBy))
            {
                domainObject.LastUpdatedBy = reader.GetString(ordinalLastUpdatedBy);
            }

            // LastUpdatedOn
            int ordinalLastUpdatedOn = reader.GetOrdinal("LastUpdatedOn");
            if (!reader.IsDBNull(ordinalLastUpdatedOn))
            {
                // CreatedOn and LastUpdatedOn are copied independently; no ordering between them
                // is checked.
                domainObject.LastUpdatedOn = reader.GetDateTime(ordinalLastUpdatedOn);
            }

            // PulpFreeDays
            int ordinalPulpFreeDays = reader.GetOrdinal("PulpFreeDays");
            if (!reader.IsDBNull(ordinalPulpFreeDays))
            {
                // The pulp and residue groups below repeat the coarse pattern of free days, hold
                // days and storage action ID, each optional and copied without cross-checks, so a
                // row may fill some members of a group and leave others at their constructed
                // values.
                domainObject.PulpFreeDays = reader.GetInt32(ordinalPulpFreeDays);
            }

            // PulpHoldDays
            int ordinalPulpHoldDays = reader.GetOrdinal("PulpHoldDays");
            if (!reader.IsDBNull(ordinalPulpHoldDays))
            {
                domainObject.PulpHoldDays = reader.GetInt32(ordinalPulpHoldDays);
            }

            // PulpStorageActionID
            int ordinalPulpStorageActionID = reader.GetOrdinal("PulpStorageActionID");
            if (!reader.IsDBNull(ordinalPulpStorageActionID))
            {
                domainObject.PulpStorageActionID = reader.GetInt32(ordinalPulpStorageActionID);
            }

            // ResidueFreeDays
            int ordinalResidueFreeDays = reader.GetOrdinal("ResidueFreeDays");
            if (!reader.IsDBNull(ordinalResidueFreeDays))
            {
                domainObject.ResidueFreeDays = reader.GetInt32(ordinalResidueFreeDays);
            }

            // ResidueHoldDays
            int ordinalResidueHoldDays = reader.GetOrdinal("ResidueHoldDays");
            if (!reader.IsDBNull(ordinalResidueHoldDays))
            {
                domainObject.ResidueHoldDays = reader.GetInt32(ordinalResidueHoldDays);
            }

            // ResidueStorageActionID
            int ordinalResidueStorageActionID = reader.GetOrdinal("ResidueStorageActionID");
            if (!reader.IsDBNull(ordinalResidueStorageActionID))
            {
                domainObject.ResidueStorageActionID = reader.GetInt32(ordinalResidueStorageActionID);
            }

            // SampleTypeID
            int ordinalSampleTypeID = reader.GetOrdinal("SampleTypeID");
            if (!reader.IsDBNull(ordinalSampleTypeID))
            {
                // SampleTypeID is read as a 32-bit integer, while SampleID just below is 64-bit.
                domainObject.SampleTypeID = reader.GetInt32(ordinalSampleTypeID);
            }

            // SampleID
            int ordinalSampleID = reader.GetOrdinal("SampleID");
            if (!reader.IsDBNull(ordinalSampleID))
            {
                // Read with GetInt64 like JobID, so the column must be a 64-bit integer.
                domainObject.SampleID = reader.GetInt64(ordinalSampleID);
            }

            // A row whose every column is NULL still produces a non-null JobStorage holding only
            // constructor defaults.
            return domainObject;
        }
    }

    /// <summary>
    /// Factory for constructing JobStorage type objects.
    /// </summary>
    internal sealed class GetJobStorageByJobStorageIDFactory : IDomainObjectFactory<JobStorage>
    {
        /// <summary>
        /// Constructs a JobStorage object given a IDataReader.
        /// </summary>
        /// <param name="reader">The data reader.</param>
        /// <returns>A Job Storage.</returns>
        public JobStorage Construct(IDataReader reader)
        {
            // Reads the same columns with the same getters into the same properties as
            // GetAllFromJobStorageFactory, so one row gives equal entities through either factory;
            // a column added to one needs adding to the other for them to stay equal.
            JobStorage domainObject = new JobStorage();

            // ClientStorageConfigurationID
            int ordinalClientStorageConfigurationID = reader.GetOrdinal("ClientStorageConfigurationID");
            if (!reader.IsDBNull(ordinalClientStorageConfigurationID))
            {
                domainObject.ClientStorageConfigurationID = reader.GetInt32(ordinalClientStorageConfigurationID);
            }

            // CoarseFreeDays
            int ordinalCoarseFreeDays = reader.GetOrdinal("CoarseFreeDays");
            if (!reader.IsDBNull(ordinalCoarseFreeDays))
            {
                domainObject.CoarseFreeDays = reader.GetInt32(ordinalCoarseFreeDays);
            }

            // CoarseHoldDays
            int ordinalCoarseHoldDays = reader.GetOrdinal("CoarseHoldDays");
            if (!reader.IsDBNull(ordinalCoarseHoldDays))
            {
                domainObject.CoarseHoldDays = reader.GetInt32(ordinalCoarseHoldDays);
            }

            // CoarseStorageActionID
            int ordinalCoarseStorageActionID = reader.GetOrdinal("CoarseStorageActionID");
            if (!reader.IsDBNull(ordinalCoarseStorageActionID))
            {
                domainObject.CoarseStorageActionID = reader.GetInt32(ordinalCoarseStorageActionID);
            }

            // SampleTypeID
            int ordinalSampleTypeID = reader.GetOrdinal("SampleTypeID");
            // SampleTypeID is read earlier here than in GetAllFromJobStorageFactory; since each
            // column is found by name through GetOrdinal, the order changes nothing for a reader
            // not opened with CommandBehavior.SequentialAccess.
            if (!reader.IsDBNull(ordinalSampleTypeID))
            {
                domainObject.SampleTypeID = reader.GetInt32(ordinalSampleTypeID);
            }

            // Comments
            int ordinalComments = reader.GetOrdinal("Comments");
            if (!reader.IsDBNull(ordinalComments))
            {
                domainObject.Comments = reader.GetString(ordinalComments);
            }

            // CreatedBy
            int ordinalCreatedBy = reader.GetOrdinal("CreatedBy");
            if (!reader.IsDBNull(ordinalCreatedBy))
            {
                domainObject.CreatedBy = reader.GetString(ordinalCreatedBy);
            }

            // CreatedOn
            int ordinalCreatedOn = reader.GetOrdinal("CreatedOn");
            if (!reader.IsDBNull(ordinalCreatedOn))
            {
                domainObject.CreatedOn = reader.GetDateTime(ordinalCreatedOn);
            }

            // Flags
            int ordinalFlags = reader.GetOrdinal("Flags");
            if (!reader.IsDBNull(ordinalFlags))
            {
                domainObject.Flags = reader.GetInt32(ordinalFlags);
            }

            // JobID
            int ordinalJobID = reader.GetOrdinal("JobID");
            if (!reader.IsDBNull(ordinalJobID))
            {
                // Again read as 64-bit, matching the long job IDs used elsewhere, for example by
                // JobReportControlRepository.
                domainObject.JobID = reader.GetInt64(ordinalJobID);
            }

            // JobStorageID
            int ordinalJobStorageID = reader.GetOrdinal("JobStorageID");
            if (!reader.IsDBNull(ordinalJobStorageID))
            {
                // The key is read as 32-bit, matching the Int32 parameter bound for the by-ID
                // lookup.
                domainObject.JobStorageID = reader.GetInt32(ordinalJobStorageID);
            }

            // LastUpdatedBy
            int ordinalLastUpdatedBy = reader.GetOrdinal("LastUpdatedBy");
            if (!reader.IsDBNull(ordinalLastUpdatedBy))
            {
                domainObject.LastUpdatedBy = reader.GetString(ordinalLastUpdatedBy);
            }

            // LastUpdatedOn
            int ordinalLastUpdatedOn = reader.GetOrdinal("LastUpdatedOn");
            if (!reader.IsDBNull(ordinalLastUpdatedOn))
            {
                domainObject.LastUpdatedOn = reader.GetDateTime(ordinalLastUpdatedOn);
            }

            // PulpFreeDays
            int ordinalPulpFreeDays = reader.GetOrdinal("PulpFreeDays");
            if (!reader.IsDBNull(ordinalPulpFreeDays))
            {
                domainObject.PulpFreeDays = reader.GetInt32(ordinalPulpFreeDays);
            }

            // PulpHoldDays
            int ordinalPulpHoldDays = reader.GetOrdinal("PulpHoldDays");
            if (!reader.IsDBNull(ordinalPulpHoldDays))
            {
                domainObject.PulpHoldDays = reader.GetInt32(ordinalPulpHoldDays);
            }

            // PulpStorageActionID
            int ordinalPulpStorageActionID = reader.GetOrdinal("PulpStorageActionID");
            if (!reader.IsDBNull(ordinalPulpStorageActionID))
            {
                domainObject.PulpStorageActionID = reader.GetInt32(ordinalPulpStorageActionID);
            }

            // ResidueFreeDays
            int ordinalResidueFreeDays = reader.GetOrdinal("ResidueFreeDays");
            if (!reader.IsDBNull(ordinalResidueFreeDays))
            {
                domainObject.ResidueFreeDays = reader.GetInt32(ordinalResidueFreeDays);
            }

            // ResidueHoldDays
            int ordinalResidueHoldDays = reader.GetOrdinal("ResidueHoldDays");
            if (!reader.IsDBNull(ordinalResidueHoldDays))
            {
                domainObject.ResidueHoldDays = reader.GetInt32(ordinalResidueHoldDays);
            }

            // ResidueStorageActionID
            int ordinalResidueStorageActionID = reader.GetOrdinal("ResidueStorageActionID");
            if (!reader.IsDBNull(ordinalResidueStorageActionID))
            {
                domainObject.ResidueStorageActionID = reader.GetInt32(ordinalResidueStorageActionID);
            }

            // SampleID
            int ordinalSampleID = reader.GetOrdinal("SampleID");
            if (!reader.IsDBNull(ordinalSampleID))
            {
                // SampleID is 64-bit here as in the other job storage factory.
                domainObject.SampleID = reader.GetInt64(ordinalSampleID);
            }

            // Returns the entity even when the row held only NULLs.
            return domainObject;
        }
    }


    /// <summary>
    /// Factory for constructing JobStorageRegime type objects.
    /// </summary>
    internal class GetAllFromJobStorageRegimeFactory : IDomainObjectFactory<JobStorageRegime>
    {

        /// <summary>
        /// Constructs a JobStorageRegime object given a IDataReader.
        /// </summary>
        /// <param name="reader">The data reader.</param>
        /// <returns>A Job Storage Regime.</returns>
        public JobStorageRegime Construct(IDataReader reader)
        {
            // Builds a JobStorageRegime, which carries one set of free days, hold days and storage
            // action plus store movement and ownership columns, instead of the per-material groups
            // of JobStorage. The same rule holds: every named column must be present, and a NULL
            // leaves its property as constructed.
            JobStorageRegime domainObject = new JobStorageRegime();

            // ClientStorageConfigurationID
            int ordinalClientStorageConfigurationID = reader.GetOrdinal("ClientStorageConfigurationID");
            if (!reader.IsDBNull(ordinalClientStorageConfigurationID))
            {
                domainObject.ClientStorageConfigurationID = reader.GetInt32(ordinalClientStorageConfigurationID);
            }

            // FreeDays
            int ordinalFreeDays = reader.GetOrdinal("FreeDays");
            if (!reader.IsDBNull(ordinalFreeDays))
            {
                // FreeDays and HoldDays are copied as separate integers; nothing here combines
                // them into a date or checks them against each other.
                domainObject.FreeDays = reader.GetInt32(ordinalFreeDays);
            }

            // HoldDays
            int ordinalHoldDays = reader.GetOrdinal("HoldDays");
            if (!reader.IsDBNull(ordinalHoldDays))
            {
                domainObject.HoldDays = reader.GetInt32(ordinalHoldDays);
            }

            // StorageActionID
            int ordinalStorageActionID = reader.GetOrdinal("StorageActionID");
            if (!reader.IsDBNull(ordinalStorageActionID))
            {
                domainObject.StorageActionID = reader.GetInt32(ordinalStorageActionID);
            }

            // Comments
            int ordinalComments = reader.GetOrdinal("Comments");
            if (!reader.IsDBNull(ordinalComments))
            {
                domainObject.Comments = reader.GetString(ordinalComments);
            }

            // CreatedBy
            int ordinalCreatedBy = reader.GetOrdinal("CreatedBy");
            if (!reader.IsDBNull(ordinalCreatedBy))
            {
                domainObject.CreatedBy = reader.GetString(ordinalCreatedBy);
            }

            // CreatedOn
            int ordinalCreatedOn = reader.GetOrdinal("CreatedOn");
            if (!reader.IsDBNull(ordinalCreatedOn))
            {
                domainObject.CreatedOn = reader.GetDateTime(ordinalCreatedOn);
            }

            // Flags
            int ordinalFlags = reader.GetOrdinal("Flags");
            if (!reader.IsDBNull(ordinalFlags))
            {
                domainObject.Flags = reader.GetInt32(ordinalFlags);
            }

            // JobID
            int ordinalJobID = reader.GetOrdinal("JobID");
            if (!reader.IsDBNull(ordinalJobID))
            {
                domainObject.JobID = reader.GetInt64(ordinalJobID);
            }

            // JobStorageRegimeID
            int ordinalJobStorageRegimeID = reader.GetOrdinal("JobStorageRegimeID");
            if (!reader.IsDBNull(ordinalJobStorageRegimeID))
            {
                // The regime key is 32-bit, the same width as the value
                // GetJobStorageRegimeByJobStorageIDSelectionFactory binds.
                domainObject.JobStorageRegimeID = reader.GetInt32(ordinalJobStorageRegimeID);
            }

            // LastUpdatedBy
            int ordinalLastUpdatedBy = reader.GetOrdinal("LastUpdatedBy");
            if (!reader.IsDBNull(ordinalLastUpdatedBy))
            {
                domainObject.LastUpdatedBy = reader.GetString(ordinalLastUpdatedBy);
            }

            // LastUpdatedOn
            int ordinalLastUpdatedOn = reader.GetOrdinal("LastUpdatedOn");
            if (!reader.IsDBNull(ordinalLastUpdatedOn))
            {
                domainObject.LastUpdatedOn = reader.GetDateTime(ordinalLastUpdatedOn);
            }

            // SampleTypeID
            int ordinalSampleTypeID = reader.GetOrdinal("SampleTypeID");
            if (!reader.IsDBNull(ordinalSampleTypeID))
            {
                domainObject.SampleTypeID = reader.GetInt32(ordinalSampleTypeID);
            }

            // IntoStoreBy
            int ordinalIntoStoreBy = reader.GetOrdinal("IntoStoreBy");
            if (!reader.IsDBNull(ordinalIntoStoreBy))
            {
                // The into-store and out-of-store pairs are read independently, so a row may carry
                // an into-store time with no out-of-store time, or the reverse; nothing here
                // relates them.
                domainObject.IntoStoreBy = reader.GetString(ordinalIntoStoreBy);
            }

            // IntoStoreOn
            int ordinalIntoStoreOn = reader.GetOrdinal("IntoStoreOn");
            if (!reader.IsDBNull(ordinalIntoStoreOn))
            {
                // Copied as returned, with no time zone conversion and no comparison to
                // OutOfStoreOn.
                domainObject.IntoStoreOn = reader.GetDateTime(ordinalIntoStoreOn);
            }

            // OutOfStoreBy
            int ordinalOutOfStoreBy = reader.GetOrdinal("OutOfStoreBy");
            if (!reader.IsDBNull(ordinalOutOfStoreBy))
            {
                domainObject.OutOfStoreBy = reader.GetString(ordinalOutOfStoreBy);
            }

            // OutOfStoreOn
            int ordinalOutOfStoreOn = reader.GetOrdinal("OutOfStoreOn");
            if (!reader.IsDBNull(ordinalOutOfStoreOn))
            {
                domainObject.OutOfStoreOn = reader.GetDateTime(ordinalOutOfStoreOn);
            }

            // SampleID
            int ordinalSampleID = reader.GetOrdinal("SampleID");
            if (!reader.IsDBNull(ordinalSampleID))
            {
                // SampleID must be a 64-bit column, as in the job storage factories.
                domainObject.SampleID = reader.GetInt64(ordinalSampleID);
            }

            // StorageMaterialTypeID
            int ordinalStorageMaterialTypeID = reader.GetOrdinal("StorageMaterialTypeID");
            if (!reader.IsDBNull(ordinalStorageMaterialTypeID))
            {
                // StorageMaterialTypeID is stored as a raw 32-bit integer without lookup.
                domainObject.StorageMaterialTypeID = reader.GetInt32(ordinalStorageMaterialTypeID);
            }

            // BelongsTo
            int ordinalBelongsTo = reader.GetOrdinal("BelongsTo");
            if (!reader.IsDBNull(ordinalBelongsTo))
            {
                // BelongsTo is free text copied as is; an empty string is kept rather than treated
                // as NULL.
                domainObject.BelongsTo = reader.GetString(ordinalBelongsTo);
            }

            // RecordID
            int ordinalRecordID = reader.GetOrdinal("RecordID");
            if (!reader.IsDBNull(ordinalRecordID))
            {
                // RecordID is read with GetString, so the column must be a character type even
                // though its name ends in ID; with a SqlClient reader a numeric column would throw
                // InvalidCastException here.
                domainObject.RecordID = reader.GetString(ordinalRecordID);
            }

            // The reader's position is unchanged, so the caller moves to the next row before
            // calling Construct again.
            return domainObject;
        }
    }

    #endregion


}
