/*
 * Maps one result row into a new ClientStorageConfiguration, looking up each column by name and
 * copying only non-null values onto the matching property. The columns are the client and
 * configuration ids, the audit fields (creator, creation time, last updater, last update time), an
 * integer flags value and the configuration name. There are also three groups, coarse, pulp and
 * residue, and each has a free-days count, a hold-days count and a storage action id. The caller
 * owns and positions the reader, and only the current row is read. It is the row-building half of
 * the fetch-by-id pair.
 */
using System;
using System.Data;

using BraveNor.LIMS.DAL.BusinessEntities;
using BraveNor.LIMS.DAL.DataAccess.Generic;

namespace BraveNor.LIMS.DAL.DataAccess
{
    /// <summary>
    /// DbToBusinessEntityNameMapper - GetClientStorageConfigurationByClientStorageConfigurationID
    /// </summary>
    internal sealed class GetClientStorageConfigurationByClientStorageConfigurationIDFactory : IDomainObjectFactory<ClientStorageConfiguration>
    {
        /// <summary>
        /// Constructs the ClientStorageConfiguration from the data reader provided.
        /// </summary>
        /// <param name="reader">The IDataReader.</param>
        /// <returns>Instance of ClientStorageConfiguration.</returns>
        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Reliability", "CA2000:DisposeObjectsBeforeLosingScope", Justification = "It is not our responsibility to dispose of the database reader.  The caller owns the reader.")]
        public ClientStorageConfiguration Construct(IDataReader reader)
        {
            // Any property whose column is DBNull keeps the value a new ClientStorageConfiguration
            // starts with.
            ClientStorageConfiguration clientStorageConfiguration = new ClientStorageConfiguration();

            int ordinalClientID = reader.GetOrdinal("ClientID");
            if (!reader.IsDBNull(ordinalClientID)) clientStorageConfiguration.ClientID = reader.GetInt32(ordinalClientID);

            int ordinalClientStorageConfigurationID = reader.GetOrdinal("ClientStorageConfigurationID");
            if (!reader.IsDBNull(ordinalClientStorageConfigurationID)) clientStorageConfiguration.ClientStorageConfigurationID = reader.GetInt32(ordinalClientStorageConfigurationID);

            int ordinalCoarseFreeDays = reader.GetOrdinal("CoarseFreeDays");
            // Day counts are read with GetInt32, so the column must hold a 32-bit integer; any
            // other stored type makes the reader throw.
            if (!reader.IsDBNull(ordinalCoarseFreeDays)) clientStorageConfiguration.CoarseFreeDays = reader.GetInt32(ordinalCoarseFreeDays);

            int ordinalCoarseHoldDays = reader.GetOrdinal("CoarseHoldDays");
            if (!reader.IsDBNull(ordinalCoarseHoldDays)) clientStorageConfiguration.CoarseHoldDays = reader.GetInt32(ordinalCoarseHoldDays);

            int ordinalCoarseStorageActionID = reader.GetOrdinal("CoarseStorageActionID");
            // The storage action is copied as a bare integer id; nothing here resolves it to
            // anything else.
            if (!reader.IsDBNull(ordinalCoarseStorageActionID)) clientStorageConfiguration.CoarseStorageActionID = reader.GetInt32(ordinalCoarseStorageActionID);

            int ordinalCreatedBy = reader.GetOrdinal("CreatedBy");
            // Text columns use GetString and date columns use GetDateTime, and each getter needs
            // the stored type to match.
            if (!reader.IsDBNull(ordinalCreatedBy)) clientStorageConfiguration.CreatedBy = reader.GetString(ordinalCreatedBy);

            int ordinalCreatedOn = reader.GetOrdinal("CreatedOn");
            if (!reader.IsDBNull(ordinalCreatedOn)) clientStorageConfiguration.CreatedOn = reader.GetDateTime(ordinalCreatedOn);

            int ordinalFlags = reader.GetOrdinal("Flags");
            // Flags is copied as a plain integer; no bits are tested or split here.
            if (!reader.IsDBNull(ordinalFlags)) clientStorageConfiguration.Flags = reader.GetInt32(ordinalFlags);

            int ordinalLastUpdatedBy = reader.GetOrdinal("LastUpdatedBy");
            if (!reader.IsDBNull(ordinalLastUpdatedBy)) clientStorageConfiguration.LastUpdatedBy = reader.GetString(ordinalLastUpdatedBy);

            int ordinalLastUpdatedOn = reader.GetOrdinal("LastUpdatedOn");
            if (!reader.IsDBNull(ordinalLastUpdatedOn)) clientStorageConfiguration.LastUpdatedOn = reader.GetDateTime(ordinalLastUpdatedOn);

            int ordinalPulpFreeDays = reader.GetOrdinal("PulpFreeDays");
            // The pulp group repeats the coarse pattern of free days, hold days and action id.
            // Each is nullable on its own, so a row may fill only part of a group.
            if (!reader.IsDBNull(ordinalPulpFreeDays)) clientStorageConfiguration.PulpFreeDays = reader.GetInt32(ordinalPulpFreeDays);

            int ordinalPulpHoldDays = reader.GetOrdinal("PulpHoldDays");
            if (!reader.IsDBNull(ordinalPulpHoldDays)) clientStorageConfiguration.PulpHoldDays = reader.GetInt32(ordinalPulpHoldDays);

            int ordinalPulpStorageActionID = reader.GetOrdinal("PulpStorageActionID");
            if (!reader.IsDBNull(ordinalPulpStorageActionID)) clientStorageConfiguration.PulpStorageActionID = reader.GetInt32(ordinalPulpStorageActionID);

            int ordinalResidueFreeDays = reader.GetOrdinal("ResidueFreeDays");
            // The residue group follows the same three-column pattern as coarse and pulp.
            if (!reader.IsDBNull(ordinalResidueFreeDays)) clientStorageConfiguration.ResidueFreeDays = reader.GetInt32(ordinalResidueFreeDays);

            int ordinalResidueHoldDays = reader.GetOrdinal("ResidueHoldDays");
            if (!reader.IsDBNull(ordinalResidueHoldDays)) clientStorageConfiguration.ResidueHoldDays = reader.GetInt32(ordinalResidueHoldDays);

            int ordinalResidueStorageActionID = reader.GetOrdinal("ResidueStorageActionID");
            if (!reader.IsDBNull(ordinalResidueStorageActionID)) clientStorageConfiguration.ResidueStorageActionID = reader.GetInt32(ordinalResidueStorageActionID);

            int ordinalClientStorageConfigurationIDF = reader.GetOrdinal("ClientStorageConfigurationID");
            if (!reader.IsDBNull(ordinalClientStorageConfigurationIDF)) clientStorageConfiguration.ClientStorageConfigurationID = reader.GetInt32(ordinalClientStorageConfigurationIDF);

            int ordinalStorageConfigurationName = reader.GetOrdinal("StorageConfigurationName");
            // The name is read last, but read order is independent of column order, since every
            // lookup goes through GetOrdinal.
            if (!reader.IsDBNull(ordinalStorageConfigurationName)) clientStorageConfiguration.StorageConfigurationName = reader.GetString(ordinalStorageConfigurationName);

            return clientStorageConfiguration;
        }
    }
}
