/*
 * Builds a ClientContactType from the row returned for a single ID.
 * ClientContactTypeRepository.GetClientContactTypeByClientContactTypeID passes it to FindOne
 * together with GetClientContactTypeByClientContactTypeIDSelectionFactory. The column handling
 * matches GetAllFromClientContactTypeFactory: each column is looked up by name and read only when
 * it is not database null.
 */
using System;
using BraveNor.LIMS.DAL.BusinessEntities;
using System.Data;

namespace BraveNor.LIMS.DAL.DataAccess
{
	/// <summary>
    /// Handles construction of ClientContactType objects from result sets.
	/// </summary>
	internal sealed class GetClientContactTypeByClientContactTypeIDFactory : IDomainObjectFactory<ClientContactType>
	{
		/// <summary>
		/// Construct a ClientContactType from from the current row pointed to by the
		/// cursor.
		/// </summary>
		/// <param name="reader">The data reader cursor.</param>
        /// <returns>A newly constructed ClientContactType instance.</returns>
		public ClientContactType Construct(IDataReader reader)
		{
			// New instance per row; any column that is null keeps this object's initial value.
			ClientContactType clientContactType = new ClientContactType();

			// The key is read like any other column, so a null key leaves ClientContactTypeID
			// unassigned rather than throwing.
			int clientContactTypeIDColumnIndex = reader.GetOrdinal("ClientContactTypeID");
			if (!reader.IsDBNull(clientContactTypeIDColumnIndex))
				clientContactType.ClientContactTypeID = reader.GetInt32(clientContactTypeIDColumnIndex);
			int divisionIDColumnIndex = reader.GetOrdinal("DivisionID");
			// Read as Int16, in step with the smallint-sized DbType.Int16 parameter used on insert
			// and update.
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
			
            // Changing the column names here requires the same change in the other
            // ClientContactType row factories, since each one hard-codes the names.
            return clientContactType;
        }
    }
}
