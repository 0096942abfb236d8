/*
 * Maps one row of the paged storage-configuration search into a new ClientStorageConfiguration,
 * copying each non-null column onto the property of the same name. Besides the configuration,
 * audit, flags and per-group day fields, each row carries an RCount column, stored on RCount. Its
 * partner is GetClientStorageConfigurationSearchSelectionFactory, whose filter, page and sort
 * inputs decide which rows arrive here.
 */
using System;
using System.Data;

using BraveNor.LIMS.DAL.BusinessEntities;
using BraveNor.LIMS.DAL.DataAccess.Generic;

namespace BraveNor.LIMS.DAL.DataAccess
{
    /// <summary>
    /// DbToBusinessEntityNameMapper - GetClientStorageConfigurationSearch
    /// </summary>
    internal class GetClientStorageConfigurationSearchFactory : IDomainObjectFactory<ClientStorageConfiguration>
    {
        /// <summary>
        /// Constructs the ClientStorageConfiguration from the data reader provided.
        /// </summary>
        /// <param name="reader">The IDataReader.</param>
        /// <returns>Instance of ClientStorageConfiguration.</returns>
        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Reliability", "CA2000:DisposeObjectsBeforeLosingScope", Justification = "It is not our responsibility to dispose of the database reader.  The caller owns the reader.")]
        public ClientStorageConfiguration Construct(IDataReader reader)
        {
            // Every property starts at the new object's value, and a DBNull column leaves it
            // there.
            ClientStorageConfiguration clientStorageConfiguration = new ClientStorageConfiguration();

            int ordinalRCount = reader.GetOrdinal("RCount");
            // RCount is copied like any other column; this factory neither derives nor checks it.
            if (!reader.IsDBNull(ordinalRCount)) clientStorageConfiguration.RCount = reader.GetInt32(ordinalRCount);

            int ordinalClientIDF = reader.GetOrdinal("ClientID");
            if (!reader.IsDBNull(ordinalClientIDF)) clientStorageConfiguration.ClientID = reader.GetInt32(ordinalClientIDF);

            int ordinalClientStorageConfigurationIDF = reader.GetOrdinal("ClientStorageConfigurationID");
            if (!reader.IsDBNull(ordinalClientStorageConfigurationIDF)) clientStorageConfiguration.ClientStorageConfigurationID = reader.GetInt32(ordinalClientStorageConfigurationIDF);

            int ordinalStorageConfigurationName = reader.GetOrdinal("StorageConfigurationName");
            // Name and audit columns are read before the day counts, the reverse of the
            // fetch-by-id factory. The order has no effect, because every read locates its column
            // by name.
            if (!reader.IsDBNull(ordinalStorageConfigurationName)) clientStorageConfiguration.StorageConfigurationName = reader.GetString(ordinalStorageConfigurationName);

            int ordinalCreatedBy = reader.GetOrdinal("CreatedBy");
            if (!reader.IsDBNull(ordinalCreatedBy)) clientStorageConfiguration.CreatedBy = reader.GetString(ordinalCreatedBy);

            int ordinalCreatedOn = reader.GetOrdinal("CreatedOn");
            // GetDateTime requires a date/time column; any other stored type makes the reader
            // throw.
            if (!reader.IsDBNull(ordinalCreatedOn)) clientStorageConfiguration.CreatedOn = reader.GetDateTime(ordinalCreatedOn);

            int ordinalFlags = reader.GetOrdinal("Flags");
            if (!reader.IsDBNull(ordinalFlags)) clientStorageConfiguration.Flags = reader.GetInt32(ordinalFlags);

            int ordinalLastUpdatedBy = reader.GetOrdinal("LastUpdatedBy");
            if (!reader.IsDBNull(ordinalLastUpdatedBy)) clientStorageConfiguration.LastUpdatedBy = reader.GetString(ordinalLastUpdatedBy);

            int ordinalLastUpdatedOn = reader.GetOrdinal("LastUpdatedOn");
            if (!reader.IsDBNull(ordinalLastUpdatedOn)) clientStorageConfiguration.LastUpdatedOn = reader.GetDateTime(ordinalLastUpdatedOn);

            int ordinalCoarseFreeDays = reader.GetOrdinal("CoarseFreeDays");
            // Coarse, pulp and residue each supply free days, hold days and an action id. Each
            // value is nullable on its own, so one group may be partly filled.
            if (!reader.IsDBNull(ordinalCoarseFreeDays)) clientStorageConfiguration.CoarseFreeDays = reader.GetInt32(ordinalCoarseFreeDays);

            int ordinalCoarseHoldDays = reader.GetOrdinal("CoarseHoldDays");
            if (!reader.IsDBNull(ordinalCoarseHoldDays)) clientStorageConfiguration.CoarseHoldDays = reader.GetInt32(ordinalCoarseHoldDays);

            int ordinalCoarseStorageActionID = reader.GetOrdinal("CoarseStorageActionID");
            if (!reader.IsDBNull(ordinalCoarseStorageActionID)) clientStorageConfiguration.CoarseStorageActionID = reader.GetInt32(ordinalCoarseStorageActionID);

            int ordinalPulpFreeDays = reader.GetOrdinal("PulpFreeDays");
            if (!reader.IsDBNull(ordinalPulpFreeDays)) clientStorageConfiguration.PulpFreeDays = reader.GetInt32(ordinalPulpFreeDays);

            int ordinalPulpHoldDays = reader.GetOrdinal("PulpHoldDays");
            if (!reader.IsDBNull(ordinalPulpHoldDays)) clientStorageConfiguration.PulpHoldDays = reader.GetInt32(ordinalPulpHoldDays);

            int ordinalPulpStorageActionID = reader.GetOrdinal("PulpStorageActionID");
            if (!reader.IsDBNull(ordinalPulpStorageActionID)) clientStorageConfiguration.PulpStorageActionID = reader.GetInt32(ordinalPulpStorageActionID);

            int ordinalResidueFreeDays = reader.GetOrdinal("ResidueFreeDays");
            if (!reader.IsDBNull(ordinalResidueFreeDays)) clientStorageConfiguration.ResidueFreeDays = reader.GetInt32(ordinalResidueFreeDays);

            int ordinalResidueHoldDays = reader.GetOrdinal("ResidueHoldDays");
            if (!reader.IsDBNull(ordinalResidueHoldDays)) clientStorageConfiguration.ResidueHoldDays = reader.GetInt32(ordinalResidueHoldDays);

            int ordinalResidueStorageActionID = reader.GetOrdinal("ResidueStorageActionID");
            if (!reader.IsDBNull(ordinalResidueStorageActionID)) clientStorageConfiguration.ResidueStorageActionID = reader.GetInt32(ordinalResidueStorageActionID);

            // Only the current row is read; moving the reader forward is left to the caller.
            return clientStorageConfiguration;
        }
    }
}
