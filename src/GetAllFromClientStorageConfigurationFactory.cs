/*
 * Turns the current row of a data reader into a new ClientStorageConfiguration for the
 * repository's get-all query. For each of its 18 columns it looks up the ordinal by name, skips
 * the column when it holds DBNull, and otherwise reads it with the getter that matches the
 * property's type. It does not advance the reader, so the caller must position it on a row before
 * calling Construct.
 */
using System;
using BraveNor.LIMS.DAL.BusinessEntities;
using System.Data;


namespace BraveNor.LIMS.DAL.DataAccess
{
	internal class GetAllFromClientStorageConfigurationFactory : IDomainObjectFactory<ClientStorageConfiguration>
	{
		#region IDomainObjectFactory<ClientStorageConfiguration> Members

		/// <summary>
		/// Every column must be present in the result set, since GetOrdinal fails on a missing
		/// name. A DBNull leaves the property at whatever the new entity holds by default.
		/// </summary>
		public ClientStorageConfiguration Construct(IDataReader reader)
		{
			ClientStorageConfiguration newClientStorageConfiguration = new ClientStorageConfiguration();

			int clientIDOrdinal = reader.GetOrdinal("ClientID");
			if (!reader.IsDBNull(clientIDOrdinal))
			{
				// GetInt32 expects an int column, and a column of another type fails rather than
				// being converted.
				newClientStorageConfiguration.ClientID = reader.GetInt32(clientIDOrdinal);
			}

			int clientStorageConfigurationIDOrdinal = reader.GetOrdinal("ClientStorageConfigurationID");
			if (!reader.IsDBNull(clientStorageConfigurationIDOrdinal))
			{
				newClientStorageConfiguration.ClientStorageConfigurationID = reader.GetInt32(clientStorageConfigurationIDOrdinal);
			}

			int coarseFreeDaysOrdinal = reader.GetOrdinal("CoarseFreeDays");
			if (!reader.IsDBNull(coarseFreeDaysOrdinal))
			{
				newClientStorageConfiguration.CoarseFreeDays = reader.GetInt32(coarseFreeDaysOrdinal);
			}

			int coarseHoldDaysOrdinal = reader.GetOrdinal("CoarseHoldDays");
			if (!reader.IsDBNull(coarseHoldDaysOrdinal))
			{
				newClientStorageConfiguration.CoarseHoldDays = reader.GetInt32(coarseHoldDaysOrdinal);
			}

			int coarseStorageActionIDOrdinal = reader.GetOrdinal("CoarseStorageActionID");
			if (!reader.IsDBNull(coarseStorageActionIDOrdinal))
			{
				newClientStorageConfiguration.CoarseStorageActionID = reader.GetInt32(coarseStorageActionIDOrdinal);
			}

			int createdByOrdinal = reader.GetOrdinal("CreatedBy");
			if (!reader.IsDBNull(createdByOrdinal))
			{
				// GetString is reached only for non-null columns, so CreatedBy keeps the entity's
				// default when the database holds NULL.
				newClientStorageConfiguration.CreatedBy = reader.GetString(createdByOrdinal);
			}

			int createdOnOrdinal = reader.GetOrdinal("CreatedOn");
			if (!reader.IsDBNull(createdOnOrdinal))
			{
				// Read with GetDateTime, so the column must hold a date-time type.
				newClientStorageConfiguration.CreatedOn = reader.GetDateTime(createdOnOrdinal);
			}

			int flagsOrdinal = reader.GetOrdinal("Flags");
			if (!reader.IsDBNull(flagsOrdinal))
			{
				newClientStorageConfiguration.Flags = reader.GetInt32(flagsOrdinal);
			}

			int lastUpdatedByOrdinal = reader.GetOrdinal("LastUpdatedBy");
			if (!reader.IsDBNull(lastUpdatedByOrdinal))
			{
				newClientStorageConfiguration.LastUpdatedBy = reader.GetString(lastUpdatedByOrdinal);
			}

			int lastUpdatedOnOrdinal = reader.GetOrdinal("LastUpdatedOn");
			if (!reader.IsDBNull(lastUpdatedOnOrdinal))
			{
				newClientStorageConfiguration.LastUpdatedOn = reader.GetDateTime(lastUpdatedOnOrdinal);
			}

			int pulpFreeDaysOrdinal = reader.GetOrdinal("PulpFreeDays");
			if (!reader.IsDBNull(pulpFreeDaysOrdinal))
			{
				newClientStorageConfiguration.PulpFreeDays = reader.GetInt32(pulpFreeDaysOrdinal);
			}

			int pulpHoldDaysOrdinal = reader.GetOrdinal("PulpHoldDays");
			if (!reader.IsDBNull(pulpHoldDaysOrdinal))
			{
				newClientStorageConfiguration.PulpHoldDays = reader.GetInt32(pulpHoldDaysOrdinal);
			}

			int pulpStorageActionIDOrdinal = reader.GetOrdinal("PulpStorageActionID");
			if (!reader.IsDBNull(pulpStorageActionIDOrdinal))
			{
				newClientStorageConfiguration.PulpStorageActionID = reader.GetInt32(pulpStorageActionIDOrdinal);
			}

			int residueFreeDaysOrdinal = reader.GetOrdinal("ResidueFreeDays");
			if (!reader.IsDBNull(residueFreeDaysOrdinal))
			{
				newClientStorageConfiguration.ResidueFreeDays = reader.GetInt32(residueFreeDaysOrdinal);
			}

			int residueHoldDaysOrdinal = reader.GetOrdinal("ResidueHoldDays");
			if (!reader.IsDBNull(residueHoldDaysOrdinal))
			{
				newClientStorageConfiguration.ResidueHoldDays = reader.GetInt32(residueHoldDaysOrdinal);
			}

			int residueStorageActionIDOrdinal = reader.GetOrdinal("ResidueStorageActionID");
			if (!reader.IsDBNull(residueStorageActionIDOrdinal))
			{
				newClientStorageConfiguration.ResidueStorageActionID = reader.GetInt32(residueStorageActionIDOrdinal);
			}

			int sampleTypeIDOrdinal = reader.GetOrdinal("SampleTypeID");
			if (!reader.IsDBNull(sampleTypeIDOrdinal))
			{
				newClientStorageConfiguration.SampleTypeID = reader.GetInt32(sampleTypeIDOrdinal);
			}

			int storageConfigurationNameOrdinal = reader.GetOrdinal("StorageConfigurationName");
			if (!reader.IsDBNull(storageConfigurationNameOrdinal))
			{
				newClientStorageConfiguration.StorageConfigurationName = reader.GetString(storageConfigurationNameOrdinal);
			}

			// The entity is returned even if every column was NULL, in which case it matches a
			// freshly constructed one.
			return newClientStorageConfiguration;
		}

		#endregion
	}
}
