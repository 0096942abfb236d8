/*
 * Builds one JobStorage from the row an IDataReader is currently positioned on, copying each named
 * column into the matching property. Columns are found by name with GetOrdinal, so their order in
 * the result set does not matter, but every name looked up must be present. A database null leaves
 * that property as a new JobStorage has it. The reader is never advanced, so the caller owns the
 * Read loop and calls Construct once per row.
 */
using System;
using System.Data;
using BraveNor.LIMS.DAL.BusinessEntities;

namespace BraveNor.LIMS.DAL.DataAccess
{
	/// <summary>
	/// Instances of this class are able to construct new <see cref="JobStorage"/>
	/// objects from any <see cref="IDataReader"/> that returns the columns
	/// listed below:
	/// 
	/// RCount
	/// Comments
	/// CoarseFreeDays
	/// CoarseHoldDays
	/// CoarseStorageActionID
	/// SampleTypeID
	/// CreatedBy
	/// CreatedOn
	/// Flags
	/// JobID
	/// JobStorageID
	/// LastUpdatedBy
	/// LastUpdatedOn
	/// PulpFreeDays
	/// PulpHoldDays
	/// PulpStorageActionID
	/// ResidueFreeDays
	/// ResidueHoldDays
	/// ResidueStorageActionID
	/// ClientStorageConfigurationID
	/// SampleID
	/// </summary>
    internal class GetJobStorageSearchFactory : IDomainObjectFactory<JobStorage>
    {
        #region Methods
 
		/// <summary>
		/// Constructs a new <see cref="JobStorage"/> from
		/// the first row of the supplied <see cref="IDataReader"/> which is 
		/// assumed to use the format specified for this class.
		/// </summary>
		public JobStorage Construct(IDataReader reader)
		{			
			JobStorage result = new JobStorage();
			int columnOrdinal;

			// GetOrdinal throws when a column name is missing (IndexOutOfRangeException per the
			// IDataReader contract). A result set lacking any of these columns therefore fails for
			// every row, even if that column would always be null.
			columnOrdinal = reader.GetOrdinal("RCount");
			// The IsDBNull check must come before the typed getter, because GetInt32 and the other
			// typed getters throw on a database null instead of returning a default.
			if(!reader.IsDBNull(columnOrdinal))
				result.RCount = reader.GetInt32(columnOrdinal);
			
			columnOrdinal = reader.GetOrdinal("ClientStorageConfigurationID");
			if(!reader.IsDBNull(columnOrdinal))
				result.ClientStorageConfigurationID = reader.GetInt32(columnOrdinal);			
			
			columnOrdinal = reader.GetOrdinal("CoarseFreeDays");
			if(!reader.IsDBNull(columnOrdinal))
				result.CoarseFreeDays = reader.GetInt32(columnOrdinal);			
			
			columnOrdinal = reader.GetOrdinal("CoarseHoldDays");
			if(!reader.IsDBNull(columnOrdinal))
				result.CoarseHoldDays = reader.GetInt32(columnOrdinal);			
			
			columnOrdinal = reader.GetOrdinal("CoarseStorageActionID");
			if(!reader.IsDBNull(columnOrdinal))
				result.CoarseStorageActionID = reader.GetInt32(columnOrdinal);			
			
			columnOrdinal = reader.GetOrdinal("SampleTypeID");
			if(!reader.IsDBNull(columnOrdinal))
				result.SampleTypeID = reader.GetInt32(columnOrdinal);			
			
			// Typed getters perform no conversion. Comments, CreatedBy and LastUpdatedBy must be
			// character columns, and CreatedOn and LastUpdatedOn must be date/time columns.
			columnOrdinal = reader.GetOrdinal("Comments");
			if(!reader.IsDBNull(columnOrdinal))
				result.Comments = reader.GetString(columnOrdinal);
			
			columnOrdinal = reader.GetOrdinal("CreatedBy");
			if(!reader.IsDBNull(columnOrdinal))
				result.CreatedBy = reader.GetString(columnOrdinal);
			
			columnOrdinal = reader.GetOrdinal("CreatedOn");
			if(!reader.IsDBNull(columnOrdinal))
				result.CreatedOn = reader.GetDateTime(columnOrdinal);			
			
			columnOrdinal = reader.GetOrdinal("Flags");
			if(!reader.IsDBNull(columnOrdinal))
				result.Flags = reader.GetInt32(columnOrdinal);			
			
			// JobID and SampleID are read with GetInt64, so their columns must be 64-bit integers,
			// while the other IDs use GetInt32. An int column read with GetInt64, or a bigint
			// column read with GetInt32, raises InvalidCastException.
			columnOrdinal = reader.GetOrdinal("JobID");
			if(!reader.IsDBNull(columnOrdinal))
				result.JobID = reader.GetInt64(columnOrdinal);			
			
			columnOrdinal = reader.GetOrdinal("JobStorageID");
			if(!reader.IsDBNull(columnOrdinal))
				result.JobStorageID = reader.GetInt32(columnOrdinal);			
			
			columnOrdinal = reader.GetOrdinal("LastUpdatedBy");
			if(!reader.IsDBNull(columnOrdinal))
				result.LastUpdatedBy = reader.GetString(columnOrdinal);
			
			columnOrdinal = reader.GetOrdinal("LastUpdatedOn");
			if(!reader.IsDBNull(columnOrdinal))
				result.LastUpdatedOn = reader.GetDateTime(columnOrdinal);			
			
			columnOrdinal = reader.GetOrdinal("PulpFreeDays");
			if(!reader.IsDBNull(columnOrdinal))
				result.PulpFreeDays = reader.GetInt32(columnOrdinal);			
			
			columnOrdinal = reader.GetOrdinal("PulpHoldDays");
			if(!reader.IsDBNull(columnOrdinal))
				result.PulpHoldDays = reader.GetInt32(columnOrdinal);			
			
			columnOrdinal = reader.GetOrdinal("PulpStorageActionID");
			if(!reader.IsDBNull(columnOrdinal))
				result.PulpStorageActionID = reader.GetInt32(columnOrdinal);			
			
			columnOrdinal = reader.GetOrdinal("ResidueFreeDays");
			if(!reader.IsDBNull(columnOrdinal))
				result.ResidueFreeDays = reader.GetInt32(columnOrdinal);			
			
			columnOrdinal = reader.GetOrdinal("ResidueHoldDays");
			if(!reader.IsDBNull(columnOrdinal))
				result.ResidueHoldDays = reader.GetInt32(columnOrdinal);			
			
			columnOrdinal = reader.GetOrdinal("ResidueStorageActionID");
			if(!reader.IsDBNull(columnOrdinal))
				result.ResidueStorageActionID = reader.GetInt32(columnOrdinal);			
			
			columnOrdinal = reader.GetOrdinal("SampleID");
			if(!reader.IsDBNull(columnOrdinal))
				result.SampleID = reader.GetInt64(columnOrdinal);			
			
            // Any further columns in the reader are ignored; only the names looked up above are
            // read.
            return result;
        }

		#endregion
    }
}
