/*
 * Builds the InsertJobStorageRegime stored-procedure command from a JobStorageRegime and, after
 * execution, copies the database-assigned jobStorageRegimeID back onto it. Unlike
 * JobStorageInsertFactory, a regime carries a single free-days, hold-days and storage-action set.
 * It also carries a material type, into-store and out-of-store audit fields, a storage item, and
 * belongsTo and recordID strings. ConstructInsertCommand substitutes DBNull.Value for empty
 * optional values and registers one output parameter, and SetNewID must then be given the executed
 * command. The name mapper translates input parameter names to entity property names.
 */
using System;
using System.Data;
using BraveNor.LIMS.DAL.BusinessEntities;
using Microsoft.Practices.EnterpriseLibrary.Data;
using System.Data.Common;
using BraveNor.LIMS.DAL.DataAccess.Generic;
using System.Globalization;


namespace BraveNor.LIMS.DAL.DataAccess
{
	/// <summary>
	/// Instances of this class are specialized in constructing ADO.NET insert
	/// commands. Each instance of this class knows how to construct insert
	/// commands for a specific <see cref="JobStorageRegime"/> instance. 
	/// </summary>
    internal sealed class JobStorageRegimeInsertFactory : IDbToBusinessEntityNameMapper,
			IInsertFactory<JobStorageRegime>
    {
        #region Methods

        /// <summary>
        /// Constructs a <see cref="DbCommand"/> for the specified business entity instance.
        /// </summary>
        /// <param name="jobStorage">
        /// The business entity instance to construct an insert command for.
        /// </param>
        public DbCommand ConstructInsertCommand(Database db, JobStorageRegime jobStorage)
        {
			const string spName = "InsertJobStorageRegime";
			DbCommand dbCommand = db.GetStoredProcCommand(spName);

			// clientStorageConfigurationID and jobID are added as the entity holds them, without
			// DBNull substitution.
			db.AddInParameter(dbCommand, "clientStorageConfigurationID", DbType.Int32, jobStorage.ClientStorageConfigurationID);

			// An empty FreeDays, HoldDays or StorageActionID becomes DBNull.Value so the procedure
			// gets SQL NULL. This is a single set, not the coarse/pulp/residue triples that
			// JobStorageInsertFactory sends.
			if (!jobStorage.FreeDays.HasValue)
				db.AddInParameter(dbCommand, "freeDays", DbType.Int32, DBNull.Value);
			else
                db.AddInParameter(dbCommand, "freeDays", DbType.Int32, jobStorage.FreeDays);

			if (!jobStorage.HoldDays.HasValue)
				db.AddInParameter(dbCommand, "holdDays", DbType.Int32, DBNull.Value);
			else
                db.AddInParameter(dbCommand, "holdDays", DbType.Int32, jobStorage.HoldDays);

			if (!jobStorage.StorageActionID.HasValue)
				db.AddInParameter(dbCommand, "storageActionID", DbType.Int32, DBNull.Value);
			else
                db.AddInParameter(dbCommand, "storageActionID", DbType.Int32, jobStorage.StorageActionID);

            // storageMaterialTypeID uses the same spelling as the search parameter in
            // GetJobStorageRegimeSearchSelectionFactory.
            if (!jobStorage.StorageMaterialTypeID.HasValue)
                db.AddInParameter(dbCommand, "storageMaterialTypeID", DbType.Int32, DBNull.Value);
            else
                db.AddInParameter(dbCommand, "storageMaterialTypeID", DbType.Int32, jobStorage.StorageMaterialTypeID);

            // String fields are tested for null only, so an empty string is sent as-is rather than
            // as NULL.
            if (jobStorage.Comments == null)
                db.AddInParameter(dbCommand, "comments", DbType.String, DBNull.Value);
            else
                db.AddInParameter(dbCommand, "comments", DbType.String, jobStorage.Comments);

            if (jobStorage.CreatedBy == null)
                db.AddInParameter(dbCommand, "createdBy", DbType.String, DBNull.Value);
            else
                db.AddInParameter(dbCommand, "createdBy", DbType.String, jobStorage.CreatedBy);

			if (!jobStorage.CreatedOn.HasValue)
				db.AddInParameter(dbCommand, "createdOn", DbType.DateTime, DBNull.Value);
			else
                db.AddInParameter(dbCommand, "createdOn", DbType.DateTime, jobStorage.CreatedOn);

			// flags is sent as a plain Int32, and no bit interpretation happens in this class.
			if (!jobStorage.Flags.HasValue)
				db.AddInParameter(dbCommand, "flags", DbType.Int32, DBNull.Value);
			else
                db.AddInParameter(dbCommand, "flags", DbType.Int32, jobStorage.Flags);
            
            db.AddInParameter(dbCommand, "jobID", DbType.Int64, jobStorage.JobID);

            // sampleID is Int64 like jobID, while the other IDs in this command are Int32.
            if (!jobStorage.SampleID.HasValue)
                db.AddInParameter(dbCommand, "sampleID", DbType.Int64, DBNull.Value);
            else
                db.AddInParameter(dbCommand, "sampleID", DbType.Int64, jobStorage.SampleID);
            
            // The output parameter for the new ID sits among the inputs, and SetNewID finds it by
            // name.
            db.AddOutParameter(dbCommand, "jobStorageRegimeID", DbType.Int32, jobStorage.JobStorageRegimeID);

            if (jobStorage.LastUpdatedBy == null)
                db.AddInParameter(dbCommand, "lastUpdatedBy", DbType.String, DBNull.Value);
            else
                db.AddInParameter(dbCommand, "lastUpdatedBy", DbType.String, jobStorage.LastUpdatedBy);

			// CreatedOn and LastUpdatedOn are taken from the entity, and no timestamp is generated
			// here.
			if (!jobStorage.LastUpdatedOn.HasValue)
				db.AddInParameter(dbCommand, "lastUpdatedOn", DbType.DateTime, DBNull.Value);
			else
                db.AddInParameter(dbCommand, "lastUpdatedOn", DbType.DateTime, jobStorage.LastUpdatedOn);

			if (!jobStorage.SampleTypeID.HasValue)
				db.AddInParameter(dbCommand, "sampleTypeID", DbType.Int32, DBNull.Value);
			else
                db.AddInParameter(dbCommand, "sampleTypeID", DbType.Int32, jobStorage.SampleTypeID);

            // The four into-store and out-of-store fields are handled independently, with no
            // cross-checks. For example, a set intoStoreOn with a null intoStoreBy sends a date
            // and a NULL.
            if (jobStorage.IntoStoreBy == null)
                db.AddInParameter(dbCommand, "intoStoreBy", DbType.String, DBNull.Value);
            else
                db.AddInParameter(dbCommand, "intoStoreBy", DbType.String, jobStorage.IntoStoreBy);

            if (!jobStorage.IntoStoreOn.HasValue)
                db.AddInParameter(dbCommand, "intoStoreOn", DbType.DateTime, DBNull.Value);
            else
                db.AddInParameter(dbCommand, "intoStoreOn", DbType.DateTime, jobStorage.IntoStoreOn);

            if (jobStorage.OutOfStoreBy == null)
                db.AddInParameter(dbCommand, "outOfStoreBy", DbType.String, DBNull.Value);
            else
                db.AddInParameter(dbCommand, "outOfStoreBy", DbType.String, jobStorage.OutOfStoreBy);

            if (!jobStorage.OutOfStoreOn.HasValue)
                db.AddInParameter(dbCommand, "outOfStoreOn", DbType.DateTime, DBNull.Value);
            else
                db.AddInParameter(dbCommand, "outOfStoreOn", DbType.DateTime, jobStorage.OutOfStoreOn);

            // storageItemID is sent as Int32, and the mapper returns "storageItemID" unchanged for
            // it.
            if (!jobStorage.StorageItemID.HasValue)
                db.AddInParameter(dbCommand, "storageItemID", DbType.Int32, DBNull.Value);
            else
                db.AddInParameter(dbCommand, "storageItemID", DbType.Int32, jobStorage.StorageItemID);

            // belongsTo and recordID are strings, matching the string-typed BelongsTo and RecordID
            // criteria of GetJobStorageRegimeSearchIdentity.
            if (jobStorage.BelongsTo == null)
                db.AddInParameter(dbCommand, "belongsTo", DbType.String, DBNull.Value);
            else
                db.AddInParameter(dbCommand, "belongsTo", DbType.String, jobStorage.BelongsTo);

            if (jobStorage.RecordID == null)
                db.AddInParameter(dbCommand, "recordID", DbType.String, DBNull.Value);
            else
                db.AddInParameter(dbCommand, "recordID", DbType.String, jobStorage.RecordID);

			return dbCommand;
        }
		
		/// <summary>
		/// Propagates a newly assigned database identity from the specified database
		/// command to the specified business entity instance.
		/// </summary>
		public void SetNewID(Database db, DbCommand command, JobStorageRegime jobStorage)
		{
			// The value is read by the same name used for the output parameter in
			// ConstructInsertCommand. The unboxing cast to int throws InvalidCastException if the
			// procedure returned NULL, leaving JobStorageRegimeID unchanged.
			int jobStorageRegimeID = (int)db.GetParameterValue(command, "jobStorageRegimeID");
			jobStorage.JobStorageRegimeID = jobStorageRegimeID;
		}
		
		#endregion

        #region IDbToBusinessEntityNameMapper Members

        /// <summary>
        /// Maps a parameter in the underlying <see cref="DbCommand"/> to a property
        /// in the business entity class (useful for example in exception handling).
        /// This method will return the corresponding business entity property if dbParameter
        /// is a valid database parameter, otherwise an exception will be thrown.
        /// </summary>
        public string MapDbParameterToBusinessEntityProperty(string dbParameter)
        {
            // The match is ordinal and case-sensitive. For example, "holdDays" returns "HoldDays"
            // but "HoldDays" throws, and the output name "jobStorageRegimeID" has no case, so it
            // throws too.
            switch (dbParameter)
            {
                case "clientStorageConfigurationID":
                    return "ClientStorageConfigurationID";

                case "freeDays":
                    return "FreeDays";

                case "holdDays":
                    return "HoldDays";

                case "storageActionID":
                    return "StorageActionID";

                case "storageMaterialTypeID":
                    return "StorageMaterialTypeID";

                case "intoStoreBy":
                    return "IntoStoreBy";

                case "intoStoreOn":
                    return "IntoStoreOn";

                case "outOfStoreBy":
                    return "OutOfStoreBy";

                case "outOfStoreOn":
                    return "OutOfStoreOn";

                case "coarseFreeDays":
                    return "CoarseFreeDays";

                case "coarseHoldDays":
                    return "CoarseHoldDays";

                case "coarseStorageActionID":
                    return "CoarseStorageActionID";

                case "comments":
                    return "Comments";

                case "createdBy":
                    return "CreatedBy";

                case "createdOn":
                    return "CreatedOn";

                case "flags":
                    return "Flags";

                case "jobID":
                    return "JobID";

                case "sampleID":
                    return "SampleID";

                case "lastUpdatedBy":
                    return "LastUpdatedBy";

                case "lastUpdatedOn":
                    return "LastUpdatedOn";

                case "pulpFreeDays":
                    return "PulpFreeDays";

                case "pulpHoldDays":
                    return "PulpHoldDays";

                case "pulpStorageActionID":
                    return "PulpStorageActionID";

                case "residueFreeDays":
                    return "ResidueFreeDays";

                case "residueHoldDays":
                    return "ResidueHoldDays";

                case "residueStorageActionID":
                    return "ResidueStorageActionID";

                case "sampleTypeID":
                    return "SampleTypeID";

                case "storageItemID":
                    return "storageItemID";

                case "belongsTo":
                    return "BelongsTo";

                case "recordID":
                    return "RecordID";

                default:
                    // Any other input, including null, ends here and throws an ArgumentException
                    // with dbParameter as its parameter name.
                    throw new System.ArgumentException(string.Format(CultureInfo.CurrentCulture, GenericResources.InvalidParameterName), dbParameter);
            }
        }

		#endregion
    }
}
