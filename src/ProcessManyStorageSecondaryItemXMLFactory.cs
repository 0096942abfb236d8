/*
 * Maps each row returned by the bulk XML processing procedure to a StorageSecondaryItem, including
 * an ActionRequired text column that the other mappers do not read. Columns are found by name, so
 * their order is free, but all ten must exist. NULL columns are skipped and leave the property
 * untouched. The reader must be on a row, and this method does not move it.
 */
using System;
using System.Data;

using BusinessEntity = BraveNor.LIMS.DAL.BusinessEntities;

namespace BraveNor.LIMS.DAL.DataAccess
{
	internal class ProcessManyStorageSecondaryItemXMLFactory : IDomainObjectFactory<BraveNor.LIMS.DAL.BusinessEntities.StorageSecondaryItem>
	{


  		#region Public Methods

		public BraveNor.LIMS.DAL.BusinessEntities.StorageSecondaryItem Construct(IDataReader reader)
		{
			BraveNor.LIMS.DAL.BusinessEntities.StorageSecondaryItem storageSecondaryItem = new BraveNor.LIMS.DAL.BusinessEntities.StorageSecondaryItem();

			// The first nine columns are read exactly as in the by-ID mapper: GetInt64 for the
			// IDs, GetInt32 for material type, sequence number and flags.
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
			// ActionRequired is read with GetString, so the column must be a character type; a
			// numeric column would make GetString throw.
			int indexActionRequired = reader.GetOrdinal( "ActionRequired");
			if (!reader.IsDBNull(indexActionRequired))			
				storageSecondaryItem.ActionRequired = reader.GetString(indexActionRequired);

			// Each call builds one new entity, and no state is kept between rows.
			return storageSecondaryItem;			
		}
		#endregion

	}
}
