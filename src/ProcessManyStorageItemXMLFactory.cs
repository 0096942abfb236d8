/*
 * Maps the current row of a data reader onto a new StorageItem, copying thirty-one columns into
 * properties of the same name. Each column is located by name, tested for database null and read
 * with the getter that matches its stored type. Null columns are skipped, so those properties keep
 * their values from construction. The reader must already sit on a row, and the returned item is
 * never null, even if every column is.
 */
using System;
using System.Text;
using System.Data;
using BraveNor.LIMS.DAL.BusinessEntities;
using Microsoft.Practices.EnterpriseLibrary.Data;
using System.Data.Common;
using BraveNor.LIMS.DAL.DataAccess.Generic;

namespace BraveNor.LIMS.DAL.DataAccess
{
	internal class ProcessManyStorageItemXMLFactory : IDomainObjectFactory<StorageItem>
	{
		public StorageItem Construct(IDataReader reader)
		{
			StorageItem storageItem = new StorageItem();

			int rowIndex;

			// The same three steps repeat for every column: GetOrdinal finds it, IsDBNull guards
			// it, and a typed getter reads it. A column missing from the result makes GetOrdinal
			// throw IndexOutOfRangeException, so the result must hold all of them.
			rowIndex = reader.GetOrdinal("StorageItemID");
			if (!reader.IsDBNull(rowIndex))
			{
				storageItem.StorageItemID = reader.GetInt32(rowIndex);
			}
			
			rowIndex = reader.GetOrdinal("StorageItemName");
			if (!reader.IsDBNull(rowIndex))
			{
				storageItem.StorageItemName = reader.GetString(rowIndex);
			}
			
			rowIndex = reader.GetOrdinal("StorageItemDescription");
			if (!reader.IsDBNull(rowIndex))
			{
				storageItem.StorageItemDescription = reader.GetString(rowIndex);
			}
			
			rowIndex = reader.GetOrdinal("StorageItemTemplateID");
			if (!reader.IsDBNull(rowIndex))
			{
				storageItem.StorageItemTemplateID = reader.GetInt32(rowIndex);
			}
			
			// A null ParentStorageItemID is skipped like any other null, leaving the property as a
			// new StorageItem has it.
			rowIndex = reader.GetOrdinal("ParentStorageItemID");
			if (!reader.IsDBNull(rowIndex))
			{
				storageItem.ParentStorageItemID = reader.GetInt32(rowIndex);
			}
			
			rowIndex = reader.GetOrdinal("Capacity");
			if (!reader.IsDBNull(rowIndex))
			{
				storageItem.Capacity = reader.GetInt32(rowIndex);
			}
			
			rowIndex = reader.GetOrdinal("Barcode");
			if (!reader.IsDBNull(rowIndex))
			{
				storageItem.Barcode = reader.GetString(rowIndex);
			}
			
			// ItemWidth, ItemHeight, ItemLength and TotalWeight are read with GetDouble. Changing
			// any of these columns' database type means changing its getter here too, since typed
			// getters expect the column's own type.
			rowIndex = reader.GetOrdinal("ItemWidth");
			if (!reader.IsDBNull(rowIndex))
			{
				storageItem.ItemWidth = reader.GetDouble(rowIndex);
			}
			
			rowIndex = reader.GetOrdinal("ItemHeight");
			if (!reader.IsDBNull(rowIndex))
			{
				storageItem.ItemHeight = reader.GetDouble(rowIndex);
			}
			
			rowIndex = reader.GetOrdinal("ItemLength");
			if (!reader.IsDBNull(rowIndex))
			{
				storageItem.ItemLength = reader.GetDouble(rowIndex);
			}
			
			rowIndex = reader.GetOrdinal("Flags");
			if (!reader.IsDBNull(rowIndex))
			{
				storageItem.Flags = reader.GetInt32(rowIndex);
			}
			
			rowIndex = reader.GetOrdinal("Movable");
			if (!reader.IsDBNull(rowIndex))
			{
				storageItem.Movable = reader.GetBoolean(rowIndex);
			}
			
			rowIndex = reader.GetOrdinal("CreatedBy");
			if (!reader.IsDBNull(rowIndex))
			{
				storageItem.CreatedBy = reader.GetString(rowIndex);
			}
			
			rowIndex = reader.GetOrdinal("CreatedOn");
			if (!reader.IsDBNull(rowIndex))
			{
				storageItem.CreatedOn = reader.GetDateTime(rowIndex);
			}
			
			rowIndex = reader.GetOrdinal("LastUpdatedBy");
			if (!reader.IsDBNull(rowIndex))
			{
				storageItem.LastUpdatedBy = reader.GetString(rowIndex);
			}
			
			rowIndex = reader.GetOrdinal("LastUpdatedOn");
			if (!reader.IsDBNull(rowIndex))
			{
				storageItem.LastUpdatedOn = reader.GetDateTime(rowIndex);
			}
			
			rowIndex = reader.GetOrdinal("Active");
			if (!reader.IsDBNull(rowIndex))
			{
				storageItem.Active = reader.GetBoolean(rowIndex);
			}
			
			rowIndex = reader.GetOrdinal("Unit");
			if (!reader.IsDBNull(rowIndex))
			{
				storageItem.Unit = reader.GetString(rowIndex);
			}
			
			rowIndex = reader.GetOrdinal("StatusID");
			if (!reader.IsDBNull(rowIndex))
			{
				storageItem.StatusID = reader.GetInt32(rowIndex);
			}
			
			rowIndex = reader.GetOrdinal("TotalWeight");
			if (!reader.IsDBNull(rowIndex))
			{
				storageItem.TotalWeight = reader.GetDouble(rowIndex);
			}
			
			rowIndex = reader.GetOrdinal("LocationID");
			if (!reader.IsDBNull(rowIndex))
			{
				storageItem.LocationID = reader.GetInt32(rowIndex);
			}
			
			rowIndex = reader.GetOrdinal("ClientID");
			if (!reader.IsDBNull(rowIndex))
			{
				storageItem.ClientID = reader.GetInt32(rowIndex);
			}
			
			rowIndex = reader.GetOrdinal("StorageMaterialTypeID");
			if (!reader.IsDBNull(rowIndex))
			{
				storageItem.StorageMaterialTypeID = reader.GetInt32(rowIndex);
			}
			
			rowIndex = reader.GetOrdinal("IsStorageLocationForDisposal");
			if (!reader.IsDBNull(rowIndex))
			{
				storageItem.IsStorageLocationForDisposal = reader.GetBoolean(rowIndex);
			}
			
			// OpenDate and CloseDate are each read on their own, so a row may fill one and leave
			// the other unset.
			rowIndex = reader.GetOrdinal("OpenDate");
			if (!reader.IsDBNull(rowIndex))
			{
				storageItem.OpenDate = reader.GetDateTime(rowIndex);
			}
			
			rowIndex = reader.GetOrdinal("CloseDate");
			if (!reader.IsDBNull(rowIndex))
			{
				storageItem.CloseDate = reader.GetDateTime(rowIndex);
			}
			
			// DivisionID is the only column read with GetInt16, so it expects a 16-bit integer
			// column.
			rowIndex = reader.GetOrdinal("DivisionID");
			if (!reader.IsDBNull(rowIndex))
			{
				storageItem.DivisionID = reader.GetInt16(rowIndex);
			}
			
			rowIndex = reader.GetOrdinal("ItemNameFormat");
			if (!reader.IsDBNull(rowIndex))
			{
				storageItem.ItemNameFormat = reader.GetString(rowIndex);
			}
			
			// ActionRequired is read as a string, not a boolean.
			rowIndex = reader.GetOrdinal("ActionRequired");
			if (!reader.IsDBNull(rowIndex))
			{
				storageItem.ActionRequired = reader.GetString(rowIndex);
			}
			
			rowIndex = reader.GetOrdinal("TemplateStorageItemID");
			if (!reader.IsDBNull(rowIndex))
			{
				storageItem.TemplateStorageItemID = reader.GetInt32(rowIndex);
			}
			
			// StorageShippingID is the only column read with GetInt64; the other IDs here use
			// GetInt32.
			rowIndex = reader.GetOrdinal("StorageShippingID");
			if (!reader.IsDBNull(rowIndex))
			{
				storageItem.StorageShippingID = reader.GetInt64(rowIndex);
			}
			
			// No check is made that StorageItemID was filled, so a row with a null key still
			// yields an item.
			return storageItem;
		}
    }
}
