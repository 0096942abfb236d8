/*
 * Turns the current row of a data reader into a new StorageSecondaryItem, copying nine columns by
 * name into the matching properties. The reader must already be on a row, and this method does not
 * advance it. The repository reuses this mapper for the by-ID lookup, the by-job list and the
 * by-field list, so each of those procedures has to return every one of these columns.
 */
using System;
using System.Data;

using BusinessEntity = BraveNor.LIMS.DAL.BusinessEntities;

namespace BraveNor.LIMS.DAL.DataAccess
{
	internal sealed class GetStorageSecondaryItemByStorageSecondaryItemIDFactory : IDomainObjectFactory<BraveNor.LIMS.DAL.BusinessEntities.StorageSecondaryItem>
	{


  		#region Public Methods

		public BraveNor.LIMS.DAL.BusinessEntities.StorageSecondaryItem Construct(IDataReader reader)
		{
			BraveNor.LIMS.DAL.BusinessEntities.StorageSecondaryItem storageSecondaryItem = new BraveNor.LIMS.DAL.BusinessEntities.StorageSecondaryItem();

			// Columns are found by name, not by position, so their order in the result set is
			// free. A missing column makes GetOrdinal fail for the whole row.
			int indexStorageSecondaryItemID = reader.GetOrdinal( "StorageSecondaryItemID");
			// A NULL column is skipped and the property keeps the value the new entity starts
			// with, because the typed getters would throw on NULL.
			if (!reader.IsDBNull(indexStorageSecondaryItemID))			
				storageSecondaryItem.StorageSecondaryItemID = reader.GetInt64(indexStorageSecondaryItemID);
			int indexStorageSecondaryItemName = reader.GetOrdinal( "StorageSecondaryItemName");
			if (!reader.IsDBNull(indexStorageSecondaryItemName))			
				storageSecondaryItem.StorageSecondaryItemName = reader.GetString(indexStorageSecondaryItemName);
 			int indexJobID = reader.GetOrdinal( "JobID");
			if (!reader.IsDBNull(indexJobID))			
				storageSecondaryItem.JobID = reader.GetInt64(indexJobID);
 			int indexSampleID = reader.GetOrdinal( "SampleID");
			if (!reader.IsDBNull(indexSampleID))			
				storageSecondaryItem.SampleID = reader.GetInt64(indexSampleID);
 			// MaterialTypeID, StorageItemSeqNo and Flags are read with GetInt32, so those columns
 			// must be 32-bit integers; the ID columns use GetInt64.
 			int indexMaterialTypeID = reader.GetOrdinal( "MaterialTypeID");
			if (!reader.IsDBNull(indexMaterialTypeID))			
				storageSecondaryItem.MaterialTypeID = reader.GetInt32(indexMaterialTypeID);
 			int indexOrginalStorageItemID = reader.GetOrdinal( "OrginalStorageItemID");
			if (!reader.IsDBNull(indexOrginalStorageItemID))			
				storageSecondaryItem.OrginalStorageItemID = reader.GetInt64(indexOrginalStorageItemID);
 			int indexCurrentStorageItemID = reader.GetOrdinal( "CurrentStorageItemID");
			if (!reader.IsDBNull(indexCurrentStorageItemID))			
				storageSecondaryItem.CurrentStorageItemID = reader.GetInt64(indexCurrentStorageItemID);
  			int indexStorageItemSeqNo = reader.GetOrdinal( "StorageItemSeqNo");
			if (!reader.IsDBNull(indexStorageItemSeqNo))			
				storageSecondaryItem.StorageItemSeqNo = reader.GetInt32(indexStorageItemSeqNo);
  			int indexFlags = reader.GetOrdinal( "Flags");
			if (!reader.IsDBNull(indexFlags))			
				storageSecondaryItem.Flags = reader.GetInt32(indexFlags);

			return storageSecondaryItem;			
		}
		#endregion

	}
}
