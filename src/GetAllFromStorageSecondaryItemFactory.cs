/*
 * Builds one StorageSecondaryItem from the current row of a data reader. Each column is found by
 * name and copied onto the matching property only when it is not database null. Otherwise that
 * property keeps the value the new instance starts with.
 */
using System.Data;
using BraveNor.LIMS.DAL.BusinessEntities;
using BraveNor.LIMS.DAL.DataAccess.Generic;

namespace BraveNor.LIMS.DAL.DataAccess
{
    internal class GetAllFromStorageSecondaryItemFactory : IDomainObjectFactory<StorageSecondaryItem>
    {
        #region IDomainObjectFactory<StorageSecondaryItem> Members

        /// <summary>
        /// Reads only the row the reader is already positioned on, so the caller advances the
        /// reader and calls this once per row. If a column named below is absent from the result
        /// set, GetOrdinal throws, so the feeding query must return every one of these names.
        /// </summary>
        public StorageSecondaryItem Construct(IDataReader reader)
        {
			StorageSecondaryItem storageSecondaryItem = new StorageSecondaryItem();

			int storageSecondaryItemIDOrdinal = reader.GetOrdinal("StorageSecondaryItemID");
			// The null test comes first because the typed getters throw on a database null.
			// Skipping the assignment leaves the property at its initial value.
			if (!reader.IsDBNull(storageSecondaryItemIDOrdinal))
			{
				// Typed getters do not convert. On a reader such as SqlDataReader, an int column
				// read with GetInt64 throws InvalidCastException, so the column must really be
				// 64-bit.
				storageSecondaryItem.StorageSecondaryItemID = reader.GetInt64(storageSecondaryItemIDOrdinal);
			}

			int storageSecondaryItemNameOrdinal = reader.GetOrdinal("StorageSecondaryItemName");
			if (!reader.IsDBNull(storageSecondaryItemNameOrdinal))
			{
				storageSecondaryItem.StorageSecondaryItemName = reader.GetString(storageSecondaryItemNameOrdinal);
			}

			int jobIDOrdinal = reader.GetOrdinal("JobID");
			if (!reader.IsDBNull(jobIDOrdinal))
			{
				storageSecondaryItem.JobID = reader.GetInt64(jobIDOrdinal);
			}

			int sampleIDOrdinal = reader.GetOrdinal("SampleID");
			if (!reader.IsDBNull(sampleIDOrdinal))
			{
				storageSecondaryItem.SampleID = reader.GetInt64(sampleIDOrdinal);
			}

			int materialTypeIDOrdinal = reader.GetOrdinal("MaterialTypeID");
			if (!reader.IsDBNull(materialTypeIDOrdinal))
			{
				// MaterialTypeID, StorageItemSeqNo and Flags are read as 32-bit while the ID
				// columns are read as 64-bit, so each getter must match its column's width.
				storageSecondaryItem.MaterialTypeID = reader.GetInt32(materialTypeIDOrdinal);
			}

			int orginalStorageItemIDOrdinal = reader.GetOrdinal("OrginalStorageItemID");
			if (!reader.IsDBNull(orginalStorageItemIDOrdinal))
			{
				storageSecondaryItem.OrginalStorageItemID = reader.GetInt64(orginalStorageItemIDOrdinal);
			}

			int currentStorageItemIDOrdinal = reader.GetOrdinal("CurrentStorageItemID");
			if (!reader.IsDBNull(currentStorageItemIDOrdinal))
			{
				storageSecondaryItem.CurrentStorageItemID = reader.GetInt64(currentStorageItemIDOrdinal);
			}

			int storageItemSeqNoOrdinal = reader.GetOrdinal("StorageItemSeqNo");
			if (!reader.IsDBNull(storageItemSeqNoOrdinal))
			{
				storageSecondaryItem.StorageItemSeqNo = reader.GetInt32(storageItemSeqNoOrdinal);
			}

			int flagsOrdinal = reader.GetOrdinal("Flags");
			if (!reader.IsDBNull(flagsOrdinal))
			{
				storageSecondaryItem.Flags = reader.GetInt32(flagsOrdinal);
			}

			return storageSecondaryItem;
		}

        #endregion
    }
}
