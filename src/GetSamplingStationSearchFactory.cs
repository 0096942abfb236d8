/*
 * Maps one row of the sampling-station search result into a SamplingStation, skipping database
 * NULLs and reading the remaining columns with typed getters.
 * SamplingStationRepository.GetSamplingStationSearch passes it to Find together with
 * GetSamplingStationSearchSelectionFactory. Because of that, the columns read here must match what
 * the GetSamplingStationSearch procedure returns.
 */
using System;
using System.Data;
using BraveNor.LIMS.DAL.BusinessEntities;

namespace BraveNor.LIMS.DAL.DataAccess
{
	#region GetSamplingStationSearchFactory
	
	
	/// <summary>
	/// Keeps no state, so one instance can map every row the search returns.
	/// </summary>
	internal class GetSamplingStationSearchFactory : IDomainObjectFactory<SamplingStation>
	{
		#region IDomainObjectFactory<SamplingStation> Members

		/// <summary>
		/// Constructs a business entity from a data reader.
		/// </summary>
		public SamplingStation Construct(IDataReader reader)
		{
	        var instance = new SamplingStation();
			#region Populate Instance
			// RCount is read from every row, and GetOrdinal throws when it is missing, so the
			// search output has to carry this column alongside the station columns.
			int rCount = reader.GetOrdinal("RCount");
			if ( !reader.IsDBNull(rCount) )
				instance.RCount = reader.GetInt32(rCount);
			int samplingStationID = reader.GetOrdinal("SamplingStationID");
			if ( !reader.IsDBNull(samplingStationID) )
				instance.SamplingStationID = reader.GetInt32(samplingStationID);
			int loadPortID = reader.GetOrdinal("LoadPortID");
			if ( !reader.IsDBNull(loadPortID) )
				instance.LoadPortID = reader.GetInt32(loadPortID);
			int samplingStationName = reader.GetOrdinal("SamplingStationName");
			if ( !reader.IsDBNull(samplingStationName) )
				instance.SamplingStationName = reader.GetString(samplingStationName);
			int samplingStationDescription = reader.GetOrdinal("SamplingStationDescription");
			if ( !reader.IsDBNull(samplingStationDescription) )
				instance.SamplingStationDescription = reader.GetString(samplingStationDescription);
			int active = reader.GetOrdinal("Active");
			if ( !reader.IsDBNull(active) )
				instance.Active = reader.GetBoolean(active);
			int flags = reader.GetOrdinal("Flags");
			if ( !reader.IsDBNull(flags) )
				instance.Flags = reader.GetInt32(flags);
			int createdOn = reader.GetOrdinal("CreatedOn");
			if ( !reader.IsDBNull(createdOn) )
				instance.CreatedOn = reader.GetDateTime(createdOn);
			int createdBy = reader.GetOrdinal("CreatedBy");
			if ( !reader.IsDBNull(createdBy) )
				instance.CreatedBy = reader.GetString(createdBy);
			int lastUpdatedOn = reader.GetOrdinal("LastUpdatedOn");
			if ( !reader.IsDBNull(lastUpdatedOn) )
				instance.LastUpdatedOn = reader.GetDateTime(lastUpdatedOn);
			int lastUpdatedBy = reader.GetOrdinal("LastUpdatedBy");
			if ( !reader.IsDBNull(lastUpdatedBy) )
				instance.LastUpdatedBy = reader.GetString(lastUpdatedBy);
			// DivisionID is read with GetInt16, so the column must be a smallint; with the SQL
			// Server reader an int column throws rather than being narrowed. This matches the
			// short? DivisionID carried by the search identity.
			int divisionID = reader.GetOrdinal("DivisionID");
			if ( !reader.IsDBNull(divisionID) )
				instance.DivisionID = reader.GetInt16(divisionID);
			#endregion
			return instance;
		}

		#endregion
	}
	
	#endregion
}
