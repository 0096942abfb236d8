/*
 * Maps one row of the storage-regime search into a new ClientStorageRegime, copying each non-null
 * column onto the same-named property. A row holds one set of free days, hold days and storage
 * action id, tagged with a storage material type id and a sample type id. It also carries the
 * audit fields, flags, the configuration name and an RCount column. Its partner is
 * GetClientStorageRegimeSearchSelectionFactory, which supplies the filters and paging.
 */
using System;
using System.Data;

using BraveNor.LIMS.DAL.BusinessEntities;
using BraveNor.LIMS.DAL.DataAccess.Generic;

namespace BraveNor.LIMS.DAL.DataAccess
{
    /// <summary>
    /// DbToBusinessEntityNameMapper - GetClientStorageRegimeSearch
    /// </summary>
    internal class GetClientStorageRegimeSearchFactory : IDomainObjectFactory<ClientStorageRegime>
    {
        /// <summary>
        /// Constructs the ClientStorageRegime from the data reader provided.
        /// </summary>
        /// <param name="reader">The IDataReader.</param>
        /// <returns>Instance of ClientStorageRegime.</returns>
        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Reliability", "CA2000:DisposeObjectsBeforeLosingScope", Justification = "It is not our responsibility to dispose of the database reader.  The caller owns the reader.")]
        public ClientStorageRegime Construct(IDataReader reader)
        {
            // A DBNull column leaves its property at the value a new ClientStorageRegime starts
            // with.
            ClientStorageRegime clientStorageRegime = new ClientStorageRegime();

            int ordinalRCount = reader.GetOrdinal("RCount");
            if (!reader.IsDBNull(ordinalRCount)) clientStorageRegime.RCount = reader.GetInt32(ordinalRCount);

            int ordinalClientIDF = reader.GetOrdinal("ClientID");
            if (!reader.IsDBNull(ordinalClientIDF)) clientStorageRegime.ClientID = reader.GetInt32(ordinalClientIDF);

            int ordinalClientStorageRegimeIDF = reader.GetOrdinal("ClientStorageRegimeID");
            if (!reader.IsDBNull(ordinalClientStorageRegimeIDF)) clientStorageRegime.ClientStorageRegimeID = reader.GetInt32(ordinalClientStorageRegimeIDF);

            int ordinalFreeDaysF = reader.GetOrdinal("FreeDays");
            // The configuration factories read three coarse, pulp and residue groups. A regime row
            // has a single free-days, hold-days and action set, with the material type in its own
            // column.
            if (!reader.IsDBNull(ordinalFreeDaysF)) clientStorageRegime.FreeDays = reader.GetInt32(ordinalFreeDaysF);

            int ordinalHoldDaysF = reader.GetOrdinal("HoldDays");
            if (!reader.IsDBNull(ordinalHoldDaysF)) clientStorageRegime.HoldDays = reader.GetInt32(ordinalHoldDaysF);

            int ordinalStorageActionIDF = reader.GetOrdinal("StorageActionID");
            if (!reader.IsDBNull(ordinalStorageActionIDF)) clientStorageRegime.StorageActionID = reader.GetInt32(ordinalStorageActionIDF);

            int ordinalStorageMaterialTypeID = reader.GetOrdinal("StorageMaterialTypeID");
            // The material type is copied as an integer id; nothing here resolves it.
            if (!reader.IsDBNull(ordinalStorageMaterialTypeID)) clientStorageRegime.StorageMaterialTypeID = reader.GetInt32(ordinalStorageMaterialTypeID);

            int ordinalCreatedBy = reader.GetOrdinal("CreatedBy");
            if (!reader.IsDBNull(ordinalCreatedBy)) clientStorageRegime.CreatedBy = reader.GetString(ordinalCreatedBy);

            int ordinalCreatedOn = reader.GetOrdinal("CreatedOn");
            if (!reader.IsDBNull(ordinalCreatedOn)) clientStorageRegime.CreatedOn = reader.GetDateTime(ordinalCreatedOn);

            int ordinalFlags = reader.GetOrdinal("Flags");
            if (!reader.IsDBNull(ordinalFlags)) clientStorageRegime.Flags = reader.GetInt32(ordinalFlags);

            int ordinalLastUpdatedBy = reader.GetOrdinal("LastUpdatedBy");
            if (!reader.IsDBNull(ordinalLastUpdatedBy)) clientStorageRegime.LastUpdatedBy = reader.GetString(ordinalLastUpdatedBy);

            int ordinalLastUpdatedOn = reader.GetOrdinal("LastUpdatedOn");
            if (!reader.IsDBNull(ordinalLastUpdatedOn)) clientStorageRegime.LastUpdatedOn = reader.GetDateTime(ordinalLastUpdatedOn);

            int ordinalSampleTypeID = reader.GetOrdinal("SampleTypeID");
            // SampleTypeID comes back as a column here, alongside the sampleTypeID filter the
            // search command sends.
            if (!reader.IsDBNull(ordinalSampleTypeID)) clientStorageRegime.SampleTypeID = reader.GetInt32(ordinalSampleTypeID);

            int ordinalStorageConfigurationName = reader.GetOrdinal("StorageConfigurationName");
            // GetString requires a text column; the name is copied exactly as stored.
            if (!reader.IsDBNull(ordinalStorageConfigurationName)) clientStorageRegime.StorageConfigurationName = reader.GetString(ordinalStorageConfigurationName);

            // Only the current row is read; advancing the reader is up to the caller.
            return clientStorageRegime;
        }
    }
}
