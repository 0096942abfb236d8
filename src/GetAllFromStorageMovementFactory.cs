/*
 * Turns the current row of a data reader into a StorageMovement. StorageMovementRepository uses
 * this one factory for the by-ID, get-all and search queries, so each of those result sets has to
 * carry all seventeen columns read here. Each column is found by name and checked for DBNull, and
 * only then read with a typed getter into its property. A NULL column leaves the property as a new
 * StorageMovement holds it. Construct never calls Read, so the caller must already have the reader
 * on a row.
 */
using System.Data;

using BraveNor.LIMS.DAL.BusinessEntities;

namespace BraveNor.LIMS.DAL.DataAccess
{
    /// <summary>
    /// Constructs a <see cref="StorageMovement"/> from a data reader row.
    /// </summary>
    internal class GetAllFromStorageMovementFactory : IDomainObjectFactory<StorageMovement>
    {
        #region IDomainObjectFactory<StorageMovement> Members

        /// <summary>
        /// Reads only the row the reader is already on, and every column is found by name rather
        /// than position, so the order of the lookups below does not matter.
        /// </summary>
        public StorageMovement Construct(IDataReader reader)
        {
            StorageMovement storageMovement = new StorageMovement();

            // GetOrdinal throws if the column is absent from the result set, so a renamed or
            // dropped column in any of the three procedures fails here rather than leaving a
            // property unset.
            int storageMovementIDIndex = reader.GetOrdinal("StorageMovementID");
            if (!reader.IsDBNull(storageMovementIDIndex))
                storageMovement.StorageMovementID = reader.GetInt32(storageMovementIDIndex);
            int belongsToIndex = reader.GetOrdinal("BelongsTo");
            if (!reader.IsDBNull(belongsToIndex))
                storageMovement.BelongsTo = reader.GetString(belongsToIndex);
            // RecordID is read with GetInt64, so the column must come back as a 64-bit integer;
            // the typed getters do no conversion of their own here.
            int recordIDIndex = reader.GetOrdinal("RecordID");
            if (!reader.IsDBNull(recordIDIndex))
                storageMovement.RecordID = reader.GetInt64(recordIDIndex);
            int barcodeIndex = reader.GetOrdinal("Barcode");
            if (!reader.IsDBNull(barcodeIndex))
                storageMovement.Barcode = reader.GetString(barcodeIndex);
            int storageItemIDIndex = reader.GetOrdinal("StorageItemID");
            if (!reader.IsDBNull(storageItemIDIndex))
                storageMovement.StorageItemID = reader.GetInt32(storageItemIDIndex);
            int previousStorageItemIDIndex = reader.GetOrdinal("PreviousStorageItemID");
            if (!reader.IsDBNull(previousStorageItemIDIndex))
                storageMovement.PreviousStorageItemID = reader.GetInt32(previousStorageItemIDIndex);
            int statusIDIndex = reader.GetOrdinal("StatusID");
            if (!reader.IsDBNull(statusIDIndex))
                storageMovement.StatusID = reader.GetInt32(statusIDIndex);
            // The column is named OutOfStore but fills OutOfStoreOn; the insert factory makes the
            // same pairing through its outOfStore parameter.
            int outOfStoreIndex = reader.GetOrdinal("OutOfStore");
            if (!reader.IsDBNull(outOfStoreIndex))
                storageMovement.OutOfStoreOn = reader.GetDateTime(outOfStoreIndex);
            int outOfStoreByIndex = reader.GetOrdinal("OutOfStoreBy");
            if (!reader.IsDBNull(outOfStoreByIndex))
                storageMovement.OutOfStoreBy = reader.GetString(outOfStoreByIndex);
            int inToStoreIndex = reader.GetOrdinal("InToStore");
            if (!reader.IsDBNull(inToStoreIndex))
                storageMovement.InToStoreOn = reader.GetDateTime(inToStoreIndex);
            int inToStoreByIndex = reader.GetOrdinal("InToStoreBy");
            if (!reader.IsDBNull(inToStoreByIndex))
                storageMovement.InToStoreBy = reader.GetString(inToStoreByIndex);
            int descriptionIndex = reader.GetOrdinal("Description");
            if (!reader.IsDBNull(descriptionIndex))
                storageMovement.Description = reader.GetString(descriptionIndex);
            int flagsIndex = reader.GetOrdinal("Flags");
            if (!reader.IsDBNull(flagsIndex))
                storageMovement.Flags = reader.GetInt32(flagsIndex);
            int createdByIndex = reader.GetOrdinal("CreatedBy");
            if (!reader.IsDBNull(createdByIndex))
                storageMovement.CreatedBy = reader.GetString(createdByIndex);
            int createdOnIndex = reader.GetOrdinal("CreatedOn");
            if (!reader.IsDBNull(createdOnIndex))
                storageMovement.CreatedOn = reader.GetDateTime(createdOnIndex);
            int lastUpdatedByIndex = reader.GetOrdinal("LastUpdatedBy");
            if (!reader.IsDBNull(lastUpdatedByIndex))
                storageMovement.LastUpdatedBy = reader.GetString(lastUpdatedByIndex);
            int lastUpdatedOnIndex = reader.GetOrdinal("LastUpdatedOn");
            if (!reader.IsDBNull(lastUpdatedOnIndex))
                storageMovement.LastUpdatedOn = reader.GetDateTime(lastUpdatedOnIndex);

            // A new object is built on every call, so nothing is shared between rows.
            return storageMovement;
        }

        #endregion
    }
}
