/*
 * Builds the InsertJobStorage stored-procedure command from a JobStorage and, after that command
 * has run, copies the database-assigned jobStorageID back onto the same entity.
 * ConstructInsertCommand adds one input parameter per persisted property plus an output parameter
 * for the new ID. SetNewID reads that output parameter, so it must be given the same command after
 * execution. The name mapper translates each input parameter name to the JobStorage property it
 * came from and throws for any other name.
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
	/// commands for a specific <see cref="JobStorage"/> instance. 
	/// </summary>
    internal sealed class JobStorageInsertFactory : IDbToBusinessEntityNameMapper,
			IInsertFactory<JobStorage>
    {
        #region Methods

        /// <summary>
        /// Constructs a <see cref="DbCommand"/> for the specified business entity instance.
        /// </summary>
        /// <param name="jobStorage">
        /// The business entity instance to construct an insert command for.
        /// </param>
        public DbCommand ConstructInsertCommand(Database db, JobStorage jobStorage)
        {
			// The parameter names added below are the exact strings
			// MapDbParameterToBusinessEntityProperty accepts.
			const string spName = "InsertJobStorage";
			DbCommand dbCommand = db.GetStoredProcCommand(spName);

			db.AddInParameter(dbCommand, "clientStorageConfigurationID", DbType.Int32, jobStorage.ClientStorageConfigurationID);

			// An empty optional value is sent as DBNull.Value so the procedure receives an
			// explicit SQL NULL. Passing an empty nullable directly would box to a null reference,
			// which ADO.NET does not send as a database null.
			if (!jobStorage.CoarseFreeDays.HasValue)
				db.AddInParameter(dbCommand, "coarseFreeDays", DbType.Int32, DBNull.Value);
			else
                db.AddInParameter(dbCommand, "coarseFreeDays", DbType.Int32, jobStorage.CoarseFreeDays);

			if (!jobStorage.CoarseHoldDays.HasValue)
				db.AddInParameter(dbCommand, "coarseHoldDays", DbType.Int32, DBNull.Value);
			else
                db.AddInParameter(dbCommand, "coarseHoldDays", DbType.Int32, jobStorage.CoarseHoldDays);

			if (!jobStorage.CoarseStorageActionID.HasValue)
				db.AddInParameter(dbCommand, "coarseStorageActionID", DbType.Int32, DBNull.Value);
			else
                db.AddInParameter(dbCommand, "coarseStorageActionID", DbType.Int32, jobStorage.CoarseStorageActionID);

            // Strings are tested against null rather than with HasValue. An empty string is not
            // null, so it is sent as an empty string, not as NULL.
            if (jobStorage.Comments == null)
                db.AddInParameter(dbCommand, "comments", DbType.String, DBNull.Value);
            else
                db.AddInParameter(dbCommand, "comments", DbType.String, jobStorage.Comments);

            if (jobStorage.CreatedBy == null)
                db.AddInParameter(dbCommand, "createdBy", DbType.String, DBNull.Value);
            else
                db.AddInParameter(dbCommand, "createdBy", DbType.String, jobStorage.CreatedBy);

			// CreatedOn and LastUpdatedOn come from the entity as given. This factory does not
			// stamp the current time, so callers must set them or accept NULL.
			if (!jobStorage.CreatedOn.HasValue)
				db.AddInParameter(dbCommand, "createdOn", DbType.DateTime, DBNull.Value);
			else
                db.AddInParameter(dbCommand, "createdOn", DbType.DateTime, jobStorage.CreatedOn);

			if (!jobStorage.Flags.HasValue)
				db.AddInParameter(dbCommand, "flags", DbType.Int32, DBNull.Value);
			else
                db.AddInParameter(dbCommand, "flags", DbType.Int32, jobStorage.Flags);

            // jobID goes in exactly as the property holds it, with no DBNull substitution.
            db.AddInParameter(dbCommand, "jobID", DbType.Int64, jobStorage.JobID);
            // The new row's ID comes back through this output parameter, which SetNewID reads
            // after execution; until then JobStorageID on the entity is not updated.
            db.AddOutParameter(dbCommand, "jobStorageID", DbType.Int32, jobStorage.JobStorageID);

            if (jobStorage.LastUpdatedBy == null)
                db.AddInParameter(dbCommand, "lastUpdatedBy", DbType.String, DBNull.Value);
            else
                db.AddInParameter(dbCommand, "lastUpdatedBy", DbType.String, jobStorage.LastUpdatedBy);

			if (!jobStorage.LastUpdatedOn.HasValue)
				db.AddInParameter(dbCommand, "lastUpdatedOn", DbType.DateTime, DBNull.Value);
			else
                db.AddInParameter(dbCommand, "lastUpdatedOn", DbType.DateTime, jobStorage.LastUpdatedOn);

			// The pulp, residue and coarse groups each send a free-days count, a hold-days count
			// and a storage action ID. All of these are Int32 and all become NULL when unset.
			if (!jobStorage.PulpFreeDays.HasValue)
				db.AddInParameter(dbCommand, "pulpFreeDays", DbType.Int32, DBNull.Value);
			else
                db.AddInParameter(dbCommand, "pulpFreeDays", DbType.Int32, jobStorage.PulpFreeDays);

			if (!jobStorage.PulpHoldDays.HasValue)
				db.AddInParameter(dbCommand, "pulpHoldDays", DbType.Int32, DBNull.Value);
			else
                db.AddInParameter(dbCommand, "pulpHoldDays", DbType.Int32, jobStorage.PulpHoldDays);

			if (!jobStorage.PulpStorageActionID.HasValue)
				db.AddInParameter(dbCommand, "pulpStorageActionID", DbType.Int32, DBNull.Value);
			else
                db.AddInParameter(dbCommand, "pulpStorageActionID", DbType.Int32, jobStorage.PulpStorageActionID);

			if (!jobStorage.ResidueFreeDays.HasValue)
				db.AddInParameter(dbCommand, "residueFreeDays", DbType.Int32, DBNull.Value);
			else
                db.AddInParameter(dbCommand, "residueFreeDays", DbType.Int32, jobStorage.ResidueFreeDays);

			if (!jobStorage.ResidueHoldDays.HasValue)
				db.AddInParameter(dbCommand, "residueHoldDays", DbType.Int32, DBNull.Value);
			else
                db.AddInParameter(dbCommand, "residueHoldDays", DbType.Int32, jobStorage.ResidueHoldDays);

			if (!jobStorage.ResidueStorageActionID.HasValue)
				db.AddInParameter(dbCommand, "residueStorageActionID", DbType.Int32, DBNull.Value);
			else
                db.AddInParameter(dbCommand, "residueStorageActionID", DbType.Int32, jobStorage.ResidueStorageActionID);

			if (!jobStorage.SampleTypeID.HasValue)
				db.AddInParameter(dbCommand, "sampleTypeID", DbType.Int32, DBNull.Value);
			else
                db.AddInParameter(dbCommand, "sampleTypeID", DbType.Int32, jobStorage.SampleTypeID);

            // sampleID is sent as Int64, matching the GetInt64 read of SampleID in
            // GetJobStorageSearchFactory.
            if (!jobStorage.SampleID.HasValue)
                db.AddInParameter(dbCommand, "sampleID", DbType.Int64, DBNull.Value);
            else
                db.AddInParameter(dbCommand, "sampleID", DbType.Int64, jobStorage.SampleID);
            
			return dbCommand;
        }
		
		/// <summary>
		/// Propagates a newly assigned database identity from the specified database
		/// command to the specified business entity instance.
		/// </summary>
		public void SetNewID(Database db, DbCommand command, JobStorage jobStorage)
		{
			// GetParameterValue returns the output value as an object. The unboxing cast to int
			// throws InvalidCastException if the procedure left it null, and in that case
			// JobStorageID is not assigned.
			int jobStorageID = (int)db.GetParameterValue(command, "jobStorageID");
			jobStorage.JobStorageID = jobStorageID;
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
            // The switch is an ordinal, case-sensitive match. "jobID" returns "JobID", whereas
            // "JobID" or the output name "jobStorageID" reach the default case and throw
            // ArgumentException naming dbParameter.
            switch (dbParameter)
            {
                case "clientStorageConfigurationID":
                    return "ClientStorageConfigurationID";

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
               
                // Each case maps a lower-camel-case parameter name to an upper-camel-case property
                // name, and the order of the cases has no effect.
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

                default:
                    throw new System.ArgumentException(string.Format(CultureInfo.CurrentCulture, GenericResources.InvalidParameterName), dbParameter);
            }
        }

		#endregion
    }
}
