/*
 * Maps one row of the client configuration search result to a ClientConfiguration. The
 * repository's search passes this factory to the generic Find, together with the selection factory
 * and the search parameters. Each of the nine columns is found by name, so the result set must
 * include all of them. A NULL value leaves the corresponding property at its default.
 */
using System.Data;
using System.Data.SqlClient;
using BraveNor.LIMS.DAL.BusinessEntities;
using System.Data.Common;

namespace BraveNor.LIMS.DAL.DataAccess
{
	internal class GetClientConfigurationSearchFactory : IDomainObjectFactory<ClientConfiguration>
	{
		public ClientConfiguration Construct(IDataReader reader)
		{
			ClientConfiguration clientConfiguration = new ClientConfiguration();
			
			// GetOrdinal throws if the column is absent. The typed getter is called only after
			// IsDBNull has ruled out a NULL, which it could not read.
			int clientConfigurationIDIndex = reader.GetOrdinal("ClientConfigurationID");
			if(!reader.IsDBNull(clientConfigurationIDIndex))
				clientConfiguration.ClientConfigurationID = reader.GetInt32(clientConfigurationIDIndex);
			
			int clientIDIndex = reader.GetOrdinal("ClientID");
			if(!reader.IsDBNull(clientIDIndex))
				clientConfiguration.ClientID = reader.GetInt32(clientIDIndex);
			
			int clientConfigTypeIDIndex = reader.GetOrdinal("ClientConfigTypeID");
			if(!reader.IsDBNull(clientConfigTypeIDIndex))
				clientConfiguration.ClientConfigTypeID = reader.GetInt32(clientConfigTypeIDIndex);
			
			// Key and Value are read as strings, so these columns must have a character type or
			// GetString throws.
			int keyIndex = reader.GetOrdinal("Key");
			if(!reader.IsDBNull(keyIndex))
				clientConfiguration.Key = reader.GetString(keyIndex);
			
			int valueIndex = reader.GetOrdinal("Value");
			if(!reader.IsDBNull(valueIndex))
				clientConfiguration.Value = reader.GetString(valueIndex);
			
			int createdByIndex = reader.GetOrdinal("CreatedBy");
			if(!reader.IsDBNull(createdByIndex))
				clientConfiguration.CreatedBy = reader.GetString(createdByIndex);
			
			// Dates are read into nullable properties, so a NULL column leaves them without a
			// value. When such an entity is later saved, the update factory sends those dates
			// through its overload that carries no value.
			int createdOnIndex = reader.GetOrdinal("CreatedOn");
			if(!reader.IsDBNull(createdOnIndex))
				clientConfiguration.CreatedOn = reader.GetDateTime(createdOnIndex);
			
			int lastUpdatedByIndex = reader.GetOrdinal("LastUpdatedBy");
			if(!reader.IsDBNull(lastUpdatedByIndex))
				clientConfiguration.LastUpdatedBy = reader.GetString(lastUpdatedByIndex);
			
			int lastUpdatedOnIndex = reader.GetOrdinal("LastUpdatedOn");
			if(!reader.IsDBNull(lastUpdatedOnIndex))
				clientConfiguration.LastUpdatedOn = reader.GetDateTime(lastUpdatedOnIndex);
			
			return clientConfiguration;
		}
	}
}
