/*
 * Turns the current row of a data reader into a new ClientStorageRegime, and the repository uses
 * it for both the get-all query and the lookup by ID. Each of its 13 columns is found by name,
 * skipped when DBNull and otherwise read with the getter for the property's type, so every column
 * must be in the result set. The reader is not advanced here, so the caller must position it on a
 * row first.
 */
using System;
using BraveNor.LIMS.DAL.BusinessEntities;
using System.Data;


namespace BraveNor.LIMS.DAL.DataAccess
{
	internal class GetAllFromClientStorageRegimeFactory : IDomainObjectFactory<ClientStorageRegime>
	{
		#region IDomainObjectFactory<ClientStorageRegime> Members

		public ClientStorageRegime Construct(IDataReader reader)
		{
			ClientStorageRegime newClientStorageRegime = new ClientStorageRegime();

			int clientIDOrdinal = reader.GetOrdinal("ClientID");
			if (!reader.IsDBNull(clientIDOrdinal))
			{
				newClientStorageRegime.ClientID = reader.GetInt32(clientIDOrdinal);
			}

			// Reads column ClientStorageRegimeID into ClientStorageRegimeID, whatever the local
			// variable is called. The same holds for the columns below.
			int clientStorageConfigurationIDOrdinal = reader.GetOrdinal("ClientStorageRegimeID");
			if (!reader.IsDBNull(clientStorageConfigurationIDOrdinal))
			{
				newClientStorageRegime.ClientStorageRegimeID = reader.GetInt32(clientStorageConfigurationIDOrdinal);
			}

			int coarseFreeDaysOrdinal = reader.GetOrdinal("FreeDays");
			if (!reader.IsDBNull(coarseFreeDaysOrdinal))
			{
				newClientStorageRegime.FreeDays = reader.GetInt32(coarseFreeDaysOrdinal);
			}

			int coarseHoldDaysOrdinal = reader.GetOrdinal("HoldDays");
			if (!reader.IsDBNull(coarseHoldDaysOrdinal))
			{
				newClientStorageRegime.HoldDays = reader.GetInt32(coarseHoldDaysOrdinal);
			}

			int coarseStorageActionIDOrdinal = reader.GetOrdinal("StorageActionID");
			if (!reader.IsDBNull(coarseStorageActionIDOrdinal))
			{
				newClientStorageRegime.StorageActionID = reader.GetInt32(coarseStorageActionIDOrdinal);
			}

			// StorageMaterialTypeID is read as an int, like the other ID columns, so its column
			// must hold an int.
			int coarseStorageMaterialTypeIDOrdinal = reader.GetOrdinal("StorageMaterialTypeID");
			if (!reader.IsDBNull(coarseStorageMaterialTypeIDOrdinal))
			{
				newClientStorageRegime.StorageMaterialTypeID = reader.GetInt32(coarseStorageMaterialTypeIDOrdinal);
			}

			int pulpCreatedByOrdinal = reader.GetOrdinal("CreatedBy");
			if (!reader.IsDBNull(pulpCreatedByOrdinal))
			{
				newClientStorageRegime.CreatedBy = reader.GetString(pulpCreatedByOrdinal);
			}

			int pulpCreatedOnOrdinal = reader.GetOrdinal("CreatedOn");
			if (!reader.IsDBNull(pulpCreatedOnOrdinal))
			{
				newClientStorageRegime.CreatedOn = reader.GetDateTime(pulpCreatedOnOrdinal);
			}

			int flagsOrdinal = reader.GetOrdinal("Flags");
			if (!reader.IsDBNull(flagsOrdinal))
			{
				newClientStorageRegime.Flags = reader.GetInt32(flagsOrdinal);
			}

			int lastUpdatedByOrdinal = reader.GetOrdinal("LastUpdatedBy");
			if (!reader.IsDBNull(lastUpdatedByOrdinal))
			{
				newClientStorageRegime.LastUpdatedBy = reader.GetString(lastUpdatedByOrdinal);
			}

			int lastUpdatedOnOrdinal = reader.GetOrdinal("LastUpdatedOn");
			if (!reader.IsDBNull(lastUpdatedOnOrdinal))
			{
				newClientStorageRegime.LastUpdatedOn = reader.GetDateTime(lastUpdatedOnOrdinal);
			}

			int sampleTypeIDOrdinal = reader.GetOrdinal("SampleTypeID");
			if (!reader.IsDBNull(sampleTypeIDOrdinal))
			{
				newClientStorageRegime.SampleTypeID = reader.GetInt32(sampleTypeIDOrdinal);
			}

			int storageConfigurationNameOrdinal = reader.GetOrdinal("StorageConfigurationName");
			if (!reader.IsDBNull(storageConfigurationNameOrdinal))
			{
				newClientStorageRegime.StorageConfigurationName = reader.GetString(storageConfigurationNameOrdinal);
			}

			// Returned even when all 13 columns were NULL.
			return newClientStorageRegime;
		}

		#endregion
	}
}
