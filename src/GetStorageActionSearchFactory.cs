/*
 * Builds a StorageAction from one row of a search result. It reads the same nine columns as the
 * by-ID StorageAction factory, plus an RCount column, and copies each one only when it is not
 * DBNull. Every column is found by name, so all ten must be present in the result set or
 * GetOrdinal throws; their order does not matter. Each call returns a new object and keeps no
 * state.
 */
using BraveNor.LIMS.DAL.BusinessEntities;
using BraveNor.LIMS.DAL.DataAccess.Generic;
using System;
using System.Data;
using System.Text;

namespace BraveNor.LIMS.DAL.DataAccess
{
    /// <summary>
    /// GetStorageActionSearch factory.
    /// </summary>
    internal class GetStorageActionSearchFactory : IDomainObjectFactory<StorageAction>
    {
        #region IDomainObjectFactory<StorageAction> Members

        /// <summary>
        /// Constructs a StorageAction instance.
        /// </summary>
        /// <param name="reader">Representation of a data row.</param>
        /// <returns>A StorageAction instance.</returns>
        public StorageAction Construct(IDataReader reader)
        {
            // A new entity is built per row, so a null column leaves its property as this
            // constructor set it.
            StorageAction storageAction = new StorageAction();

            // RCount is looked up like any other column. A result set without it fails at
            // GetOrdinal before any entity field is read.
            int ordinalRCount = reader.GetOrdinal("RCount");

            if (!reader.IsDBNull(ordinalRCount))
            {
                // RCount is stored on the entity itself. Each row carries whatever value the
                // procedure put in that row's RCount column.
                storageAction.RCount = reader.GetInt32(ordinalRCount);
            }

            // From here on the blocks match the by-ID factory one for one. A change to the
            // entity's columns needs the same change in both places.
            int ordinalCreatedBy = reader.GetOrdinal("CreatedBy");

            if (!reader.IsDBNull(ordinalCreatedBy))
            {
                storageAction.CreatedBy = reader.GetString(ordinalCreatedBy);
            }

            int ordinalCreatedOn = reader.GetOrdinal("CreatedOn");

            if (!reader.IsDBNull(ordinalCreatedOn))
            {
                storageAction.CreatedOn = reader.GetDateTime(ordinalCreatedOn);
            }

            int ordinalFlags = reader.GetOrdinal("Flags");

            if (!reader.IsDBNull(ordinalFlags))
            {
                storageAction.Flags = reader.GetInt32(ordinalFlags);
            }

            int ordinalLastUpdatedBy = reader.GetOrdinal("LastUpdatedBy");

            if (!reader.IsDBNull(ordinalLastUpdatedBy))
            {
                storageAction.LastUpdatedBy = reader.GetString(ordinalLastUpdatedBy);
            }

            int ordinalLastUpdatedOn = reader.GetOrdinal("LastUpdatedOn");

            if (!reader.IsDBNull(ordinalLastUpdatedOn))
            {
                storageAction.LastUpdatedOn = reader.GetDateTime(ordinalLastUpdatedOn);
            }

            int ordinalLocationID = reader.GetOrdinal("LocationID");

            if (!reader.IsDBNull(ordinalLocationID))
            {
                storageAction.LocationID = reader.GetInt32(ordinalLocationID);
            }

            int ordinalStorageActionDescription = reader.GetOrdinal("StorageActionDescription");

            if (!reader.IsDBNull(ordinalStorageActionDescription))
            {
                storageAction.StorageActionDescription = reader.GetString(ordinalStorageActionDescription);
            }

            int ordinalStorageActionID = reader.GetOrdinal("StorageActionID");

            // A null StorageActionID leaves the property unset rather than failing the row.
            if (!reader.IsDBNull(ordinalStorageActionID))
            {
                storageAction.StorageActionID = reader.GetInt32(ordinalStorageActionID);
            }

            int ordinalStorageActionName = reader.GetOrdinal("StorageActionName");

            if (!reader.IsDBNull(ordinalStorageActionName))
            {
                storageAction.StorageActionName = reader.GetString(ordinalStorageActionName);
            }

            // The populated entity is returned, and the caller decides whether to read further
            // rows.
            return storageAction;
        }

        #endregion
    }
}
