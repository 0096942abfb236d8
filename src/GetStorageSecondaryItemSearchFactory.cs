/*
 * Maps one row of the search procedure's result set to a StorageSecondaryItem. It reads the same
 * nine columns as the by-ID mapper plus RCount, so the search procedure must return all ten. Each
 * row yields one entity, and a NULL column leaves its property unset. The reader has to be on a
 * row already and is not advanced here.
 */
using System;
using System.Data;

using BusinessEntity = BraveNor.LIMS.DAL.BusinessEntities;

namespace BraveNor.LIMS.DAL.DataAccess
{
	internal class GetStorageSecondaryItemSearchFactory : IDomainObjectFactory<BraveNor.LIMS.DAL.BusinessEntities.StorageSecondaryItem>
	{


		#region Public Methods

		public BraveNor.LIMS.DAL.BusinessEntities.StorageSecondaryItem Construct(IDataReader reader)
		{
			BraveNor.LIMS.DAL.BusinessEntities.StorageSecondaryItem storageSecondaryItem = new BraveNor.LIMS.DAL.BusinessEntities.StorageSecondaryItem();

           	// RCount is set on each entity whose row carries a non-NULL value. It is read first,
           	// but because it is found by name, its position among the columns does not matter.
           	int indexRCount = reader.GetOrdinal( "RCount");
			if (!reader.IsDBNull(indexRCount))			
				storageSecondaryItem.RCount = reader.GetInt32(indexRCount);

			// From here on the mapping matches the by-ID mapper line for line. A change to the
			// entity's columns has to be made in both, and in the XML-processing mapper too.
			int indexStorageSecondaryItemID = reader.GetOrdinal( "StorageSecondaryItemID");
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

			// The entity is returned even when every column was NULL, so a row of NULLs still
			// produces a non-null entity.
			return storageSecondaryItem;			
		}
		#endregion

	}
}
