/*
 * Maps one result-set row onto a new StorageAction. Construct looks up nine columns by name and
 * checks each for DBNull before calling the typed getter that matches the property. A null column
 * leaves its property at the value the constructor gave it. Nothing is cached between calls: each
 * call builds its own object from whatever row the reader is on, so the caller advances the reader
 * and calls once per row.
 */
using System;
using System.Text;
using Microsoft.Practices.EnterpriseLibrary.Data;
using System.Data;
using System.Data.Common;
using BraveNor.LIMS.DAL.BusinessEntities;
using BraveNor.LIMS.DAL.DataAccess.Generic;


namespace BraveNor.LIMS.DAL.DataAccess
{
    /// <summary>
    /// GetStorageActionByStorageActionID factory.
    /// </summary>
    internal sealed class GetStorageActionByStorageActionIDFactory : IDomainObjectFactory<global::BraveNor.LIMS.DAL.BusinessEntities.StorageAction>
    {
        #region IDomainObjectFactory<StorageAction> Members

        /// <summary>
        /// Constructs a StorageAction instance.
        /// </summary>
        /// <param name="reader">Representation of a data row.</param>
        /// <returns>A StorageAction instance.</returns>
        public global::BraveNor.LIMS.DAL.BusinessEntities.StorageAction Construct(IDataReader reader)
        {
            // The global::-qualified name always resolves from the root namespace to the
            // business-entity StorageAction. The object is built fresh for this row.
            global::BraveNor.LIMS.DAL.BusinessEntities.StorageAction storageAction = new global::BraveNor.LIMS.DAL.BusinessEntities.StorageAction();

            // The column is found by name, so order in the result set is free. A column the
            // procedure does not return makes GetOrdinal throw.
            int ordinalCreatedBy = reader.GetOrdinal("CreatedBy");

            // The DBNull check must stay ahead of the read, because GetString on a null column
            // does not return null.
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
                // Flags is read with GetInt32, so the column must hold a 32-bit integer for the
                // typed read to succeed.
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

            // StorageActionID gets the same null guard as the rest. A row with a null ID still
            // yields an object, with the ID left at its initial value.
            int ordinalStorageActionID = reader.GetOrdinal("StorageActionID");

            if (!reader.IsDBNull(ordinalStorageActionID))
            {
                storageAction.StorageActionID = reader.GetInt32(ordinalStorageActionID);
            }

            int ordinalStorageActionName = reader.GetOrdinal("StorageActionName");

            if (!reader.IsDBNull(ordinalStorageActionName))
            {
                storageAction.StorageActionName = reader.GetString(ordinalStorageActionName);
            }

            // All nine columns have been visited once each, and the object is handed to the caller
            // with no reference kept.
            return storageAction;
        }

        #endregion
    }
}
