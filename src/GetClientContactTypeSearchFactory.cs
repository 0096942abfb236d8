/*
 * Builds a ClientContactType from one row of the GetClientContactTypeSearch result.
 * ClientContactTypeRepository.GetClientContactTypeSearch passes it to Find alongside
 * GetClientContactTypeSearchSelectionFactory. It reads the same nine columns as the other
 * ClientContactType row factories, plus RCount.
 */
using System;
using System.Linq;
using System.Text;
using BraveNor.LIMS.DAL.BusinessEntities;
using System.Data;

namespace BraveNor.LIMS.DAL.DataAccess
{
	/// <summary>
    /// Handles construction of ClientContactType objects from result sets.
	/// </summary>
	internal class GetClientContactTypeSearchFactory : IDomainObjectFactory<ClientContactType>
	{
		/// <summary>
		/// Construct a ClientContactType from from the current row pointed to by the
		/// cursor.
		/// </summary>
		/// <param name="reader">The data reader cursor.</param>
        /// <returns>A newly constructed ClientContactType instance.</returns>
		public ClientContactType Construct(IDataReader reader)
		{
			// New instance per row; a null column leaves its property at the initial value.
			ClientContactType clientContactType = new ClientContactType();

			// RCount is read only by this factory. Using this factory on a result without that
			// column makes GetOrdinal throw. Using the other factories on search rows leaves
			// RCount unset.
			int rCountColumnIndex = reader.GetOrdinal("RCount");
			if (!reader.IsDBNull(rCountColumnIndex))
				clientContactType.RCount = reader.GetInt32(rCountColumnIndex);
			// Each remaining column follows the same pattern: look up by name, skip when database
			// null, then read with the getter matching the stored type.
			int clientContactTypeIDColumnIndex = reader.GetOrdinal("ClientContactTypeID");
			if (!reader.IsDBNull(clientContactTypeIDColumnIndex))
				clientContactType.ClientContactTypeID = reader.GetInt32(clientContactTypeIDColumnIndex);
			int divisionIDColumnIndex = reader.GetOrdinal("DivisionID");
			if (!reader.IsDBNull(divisionIDColumnIndex))
				clientContactType.DivisionID = reader.GetInt16(divisionIDColumnIndex);
			int clientContactTypeNameColumnIndex = reader.GetOrdinal("ClientContactTypeName");
			if (!reader.IsDBNull(clientContactTypeNameColumnIndex))
				clientContactType.ClientContactTypeName = reader.GetString(clientContactTypeNameColumnIndex);
			int activeColumnIndex = reader.GetOrdinal("Active");
			if (!reader.IsDBNull(activeColumnIndex))
				clientContactType.Active = reader.GetBoolean(activeColumnIndex);
			int flagsColumnIndex = reader.GetOrdinal("Flags");
			if (!reader.IsDBNull(flagsColumnIndex))
				clientContactType.Flags = reader.GetInt32(flagsColumnIndex);
			int createdOnColumnIndex = reader.GetOrdinal("CreatedOn");
			if (!reader.IsDBNull(createdOnColumnIndex))
				clientContactType.CreatedOn = reader.GetDateTime(createdOnColumnIndex);
			int createdByColumnIndex = reader.GetOrdinal("CreatedBy");
			if (!reader.IsDBNull(createdByColumnIndex))
				clientContactType.CreatedBy = reader.GetString(createdByColumnIndex);
			int lastUpdatedOnColumnIndex = reader.GetOrdinal("LastUpdatedOn");
			if (!reader.IsDBNull(lastUpdatedOnColumnIndex))
				clientContactType.LastUpdatedOn = reader.GetDateTime(lastUpdatedOnColumnIndex);
			int lastUpdatedByColumnIndex = reader.GetOrdinal("LastUpdatedBy");
			if (!reader.IsDBNull(lastUpdatedByColumnIndex))
				clientContactType.LastUpdatedBy = reader.GetString(lastUpdatedByColumnIndex);
			
            // The entity is returned with RCount filled alongside its ordinary properties.
            return clientContactType;
        }
    }
}
