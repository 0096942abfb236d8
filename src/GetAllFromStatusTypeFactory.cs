/*
 * Turns the row a data reader is currently positioned on into a new StatusType entity by copying
 * eight columns, looked up by name, into the matching properties. The caller must have advanced
 * the reader to a row before calling Construct. Each column is checked with IsDBNull before its
 * typed getter runs, so a null column leaves that property at the value the new entity starts
 * with.
 */
using System;
using System.Data;
using BraveNor.LIMS.DAL.BusinessEntities;

namespace BraveNor.LIMS.DAL.DataAccess
{
	/// <summary>
	/// Serves as an IDomainObjectFactory for StatusType.
	/// </summary>
    class GetAllFromStatusTypeFactory : IDomainObjectFactory<StatusType>
	{
		/// <summary>
		/// Constructs a StatusType entity.
		/// </summary>
		/// <param name="reader">The supplied IDataReader to use to construct the entity.</param>
		/// <returns>A StatusType entity.</returns>
		public StatusType Construct(IDataReader reader)
		{
            StatusType statusType = new StatusType();
		
   			// GetOrdinal throws when the result set has no column of that name, so the stored
   			// procedure feeding this reader must return every one of the eight column names read
   			// here.
   			int createdByIndex = reader.GetOrdinal("CreatedBy");
			if(!reader.IsDBNull(createdByIndex))
				statusType.CreatedBy = reader.GetString(createdByIndex);

			int createdOnIndex = reader.GetOrdinal("CreatedOn");
			if(!reader.IsDBNull(createdOnIndex))
				statusType.CreatedOn = reader.GetDateTime(createdOnIndex);

			int flagsIndex = reader.GetOrdinal("Flags");
			if(!reader.IsDBNull(flagsIndex))
				statusType.Flags = reader.GetInt32(flagsIndex);

			int lastUpdatedByIndex = reader.GetOrdinal("LastUpdatedBy");
			if(!reader.IsDBNull(lastUpdatedByIndex))
				statusType.LastUpdatedBy = reader.GetString(lastUpdatedByIndex);

			int lastUpdatedOnIndex = reader.GetOrdinal("LastUpdatedOn");
			if(!reader.IsDBNull(lastUpdatedOnIndex))
				statusType.LastUpdatedOn = reader.GetDateTime(lastUpdatedOnIndex);

			int locationIDIndex = reader.GetOrdinal("LocationID");
			if(!reader.IsDBNull(locationIDIndex))
				statusType.LocationID = reader.GetInt32(locationIDIndex);

			int statusTypeIDIndex = reader.GetOrdinal("StatusTypeID");
			if(!reader.IsDBNull(statusTypeIDIndex))
				statusType.StatusTypeID = reader.GetInt32(statusTypeIDIndex);

			int statusTypeNameIndex = reader.GetOrdinal("StatusTypeName");
			if(!reader.IsDBNull(statusTypeNameIndex))
				statusType.StatusTypeName = reader.GetString(statusTypeNameIndex);

			return statusType;
		}
    }
}
