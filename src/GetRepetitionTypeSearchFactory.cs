/*
 * Maps a row from the paged RepetitionType search into a new RepetitionType. It reads RCount first
 * and then the same columns the lookup factories read, each by name and only when the value is not
 * DBNull.
 */
namespace BraveNor.LIMS.DAL.DataAccess
{
	using System;
	using System.Data;
	using BraveNor.LIMS.DAL.BusinessEntities;

	/// <summary>
	/// DomainObjectFactory for GetRepetitionTypeSearch</summary>
	internal class GetRepetitionTypeSearchFactory : IDomainObjectFactory<RepetitionType>
	{
		/// <summary>
		/// Returns a RepetitionType based on the data
		/// in the IDataReader</summary>
		public RepetitionType Construct(IDataReader reader)
		{
			var repetitionType = new RepetitionType();
			// RCount is read only by this factory, so the search result set must include that
			// column. Without it, GetOrdinal throws for every row.
			int rCountOrdinal = reader.GetOrdinal("RCount");
			if(!reader.IsDBNull(rCountOrdinal))
				repetitionType.RCount = reader.GetInt32(rCountOrdinal);
			// From here on, the reads match the all-rows factory, so a change to those columns has
			// to be made in both places.
			int repetitionTypeIDOrdinal = reader.GetOrdinal("RepetitionTypeID");
			if(!reader.IsDBNull(repetitionTypeIDOrdinal))
				repetitionType.RepetitionTypeID = reader.GetInt32(repetitionTypeIDOrdinal);
			int repetitionTypeNameOrdinal = reader.GetOrdinal("RepetitionTypeName");
			if(!reader.IsDBNull(repetitionTypeNameOrdinal))
				repetitionType.RepetitionTypeName = reader.GetString(repetitionTypeNameOrdinal);
			int flagsOrdinal = reader.GetOrdinal("Flags");
			if(!reader.IsDBNull(flagsOrdinal))
				repetitionType.Flags = reader.GetInt32(flagsOrdinal);
			int createdOnOrdinal = reader.GetOrdinal("CreatedOn");
			if(!reader.IsDBNull(createdOnOrdinal))
				repetitionType.CreatedOn = reader.GetDateTime(createdOnOrdinal);
			int createdByOrdinal = reader.GetOrdinal("CreatedBy");
			if(!reader.IsDBNull(createdByOrdinal))
				repetitionType.CreatedBy = reader.GetString(createdByOrdinal);
			int lastUpdatedOnOrdinal = reader.GetOrdinal("LastUpdatedOn");
			if(!reader.IsDBNull(lastUpdatedOnOrdinal))
				repetitionType.LastUpdatedOn = reader.GetDateTime(lastUpdatedOnOrdinal);
			int lastUpdatedByOrdinal = reader.GetOrdinal("LastUpdatedBy");
			if(!reader.IsDBNull(lastUpdatedByOrdinal))
				repetitionType.LastUpdatedBy = reader.GetString(lastUpdatedByOrdinal);
			// Each call produces a separate object, so RCount is stored on every returned
			// RepetitionType rather than once per result.
			return repetitionType;
		}
	}
}
