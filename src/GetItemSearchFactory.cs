/*
 * Builds one Item from the current row of a data reader. Each expected column is read by name and
 * copied to the matching property only when it is not DB null, so a null column leaves that
 * property at whatever a fresh Item holds. ItemRepository.GetItemSearch hands this factory to Find
 * together with GetItemSearchSelectionFactory, whose command produces the rows mapped here. The
 * reader must already sit on a row, because this method reads the current row and never advances
 * it.
 */
using System;
using BraveNor.LIMS.DAL.BusinessEntities;

namespace BraveNor.LIMS.DAL.DataAccess
{
    /// <summary>
    /// Implements the row-to-object side of the domain object factory contract and keeps no state,
    /// so one instance can map any number of rows.
    /// </summary>
    internal class GetItemSearchFactory : IDomainObjectFactory<Item>
    {
        #region IDomainObjectFactory<Item> Members

        /// <summary>
        /// Every column is looked up with GetOrdinal, so a result set that lacks any of the named
        /// columns fails the whole row instead of skipping that one field. Extra columns in the
        /// result set are simply ignored.
        /// </summary>
        public Item Construct(System.Data.IDataReader reader)
        {
            Item item = new Item();
			
			// RCount is read only here, since neither the search parameters nor the insert command
			// carry such a field. The search result set must therefore supply this column on every
			// row.
			int ord_Item_RCount = reader.GetOrdinal("RCount");
			if (!reader.IsDBNull(ord_Item_RCount))
			{
				item.RCount = reader.GetInt32(ord_Item_RCount);
			}

			int ord_Item_ItemID = reader.GetOrdinal("ItemID");
			if (!reader.IsDBNull(ord_Item_ItemID))
			{
				item.ItemID = reader.GetInt32(ord_Item_ItemID);
			}

			int ord_Item_ItemCode = reader.GetOrdinal("ItemCode");
			if (!reader.IsDBNull(ord_Item_ItemCode))
			{
				item.ItemCode = reader.GetString(ord_Item_ItemCode);
			}

			int ord_Item_Description = reader.GetOrdinal("Description");
			if (!reader.IsDBNull(ord_Item_Description))
			{
				item.Description = reader.GetString(ord_Item_Description);
			}

			int ord_Item_CreatedOn = reader.GetOrdinal("CreatedOn");
			if (!reader.IsDBNull(ord_Item_CreatedOn))
			{
				// The typed getters do not convert, so each column must come back as the type its
				// getter expects. A CreatedOn column of some other type fails here instead of
				// being coerced.
				item.CreatedOn = reader.GetDateTime(ord_Item_CreatedOn);
			}

			int ord_Item_CreatedBy = reader.GetOrdinal("CreatedBy");
			if (!reader.IsDBNull(ord_Item_CreatedBy))
			{
				item.CreatedBy = reader.GetString(ord_Item_CreatedBy);
			}

			int ord_Item_LastUpdatedOn = reader.GetOrdinal("LastUpdatedOn");
			if (!reader.IsDBNull(ord_Item_LastUpdatedOn))
			{
				item.LastUpdatedOn = reader.GetDateTime(ord_Item_LastUpdatedOn);
			}

			int ord_Item_LastUpdatedBy = reader.GetOrdinal("LastUpdatedBy");
			if (!reader.IsDBNull(ord_Item_LastUpdatedBy))
			{
				item.LastUpdatedBy = reader.GetString(ord_Item_LastUpdatedBy);
			}

			int ord_Item_Active = reader.GetOrdinal("Active");
			if (!reader.IsDBNull(ord_Item_Active))
			{
				item.Active = reader.GetBoolean(ord_Item_Active);
			}

			int ord_Item_Type = reader.GetOrdinal("Type");
			if (!reader.IsDBNull(ord_Item_Type))
			{
				item.Type = reader.GetString(ord_Item_Type);
			}

			int ord_Item_SubType = reader.GetOrdinal("SubType");
			if (!reader.IsDBNull(ord_Item_SubType))
			{
				item.SubType = reader.GetString(ord_Item_SubType);
			}

			int ord_Item_Manufacturer = reader.GetOrdinal("Manufacturer");
			if (!reader.IsDBNull(ord_Item_Manufacturer))
			{
				item.Manufacturer = reader.GetString(ord_Item_Manufacturer);
			}

			int ord_Item_DefaultCost = reader.GetOrdinal("DefaultCost");
			if (!reader.IsDBNull(ord_Item_DefaultCost))
			{
				// DefaultCost is read as decimal, the same Decimal type the search and insert
				// commands use for this field.
				item.DefaultCost = reader.GetDecimal(ord_Item_DefaultCost);
			}

			int ord_Item_DefaultCurrencyID = reader.GetOrdinal("DefaultCurrencyID");
			if (!reader.IsDBNull(ord_Item_DefaultCurrencyID))
			{
				item.DefaultCurrencyID = reader.GetInt32(ord_Item_DefaultCurrencyID);
			}

			int ord_Item_DefaultQuantity = reader.GetOrdinal("DefaultQuantity");
			if (!reader.IsDBNull(ord_Item_DefaultQuantity))
			{
				item.DefaultQuantity = reader.GetInt32(ord_Item_DefaultQuantity);
			}

			int ord_Item_DefaultVendorID = reader.GetOrdinal("DefaultVendorID");
			if (!reader.IsDBNull(ord_Item_DefaultVendorID))
			{
				item.DefaultVendorID = reader.GetInt32(ord_Item_DefaultVendorID);
			}

			int ord_Item_DefaultStorageLocation = reader.GetOrdinal("DefaultStorageLocation");
			if (!reader.IsDBNull(ord_Item_DefaultStorageLocation))
			{
				item.DefaultStorageLocation = reader.GetString(ord_Item_DefaultStorageLocation);
			}

			int ord_Item_DefaultUnitID = reader.GetOrdinal("DefaultUnitID");
			if (!reader.IsDBNull(ord_Item_DefaultUnitID))
			{
				item.DefaultUnitID = reader.GetInt32(ord_Item_DefaultUnitID);
			}

			int ord_Item_ThresholdMinQty = reader.GetOrdinal("ThresholdMinQty");
			if (!reader.IsDBNull(ord_Item_ThresholdMinQty))
			{
				item.ThresholdMinQty = reader.GetInt32(ord_Item_ThresholdMinQty);
			}

			int ord_Item_ThresholdMaxQty = reader.GetOrdinal("ThresholdMaxQty");
			if (!reader.IsDBNull(ord_Item_ThresholdMaxQty))
			{
				item.ThresholdMaxQty = reader.GetInt32(ord_Item_ThresholdMaxQty);
			}

			int ord_Item_Barcode = reader.GetOrdinal("Barcode");
			if (!reader.IsDBNull(ord_Item_Barcode))
			{
				item.Barcode = reader.GetString(ord_Item_Barcode);
			}

			int ord_Item_EnableInventory = reader.GetOrdinal("EnableInventory");
			if (!reader.IsDBNull(ord_Item_EnableInventory))
			{
				item.EnableInventory = reader.GetBoolean(ord_Item_EnableInventory);
			}

			int ord_Item_LocationID = reader.GetOrdinal("LocationID");
			if (!reader.IsDBNull(ord_Item_LocationID))
			{
				item.LocationID = reader.GetInt32(ord_Item_LocationID);
			}

			int ord_Item_DivisionID = reader.GetOrdinal("DivisionID");
			if (!reader.IsDBNull(ord_Item_DivisionID))
			{
				// DivisionID is the only column read with GetInt16, in line with its short type
				// and the Int16 parameters used for it elsewhere. A wider integer column is not
				// accepted here.
				item.DivisionID = reader.GetInt16(ord_Item_DivisionID);
			}

			int ord_Item_BelongsTo = reader.GetOrdinal("BelongsTo");
			if (!reader.IsDBNull(ord_Item_BelongsTo))
			{
				item.BelongsTo = reader.GetString(ord_Item_BelongsTo);
			}

			int ord_Item_RecordID = reader.GetOrdinal("RecordID");
			if (!reader.IsDBNull(ord_Item_RecordID))
			{
				item.RecordID = reader.GetString(ord_Item_RecordID);
			}

			int ord_Item_Flags = reader.GetOrdinal("Flags");
			if (!reader.IsDBNull(ord_Item_Flags))
			{
				item.Flags = reader.GetInt32(ord_Item_Flags);
			}

			int ord_Item_DefaultStorageItemID = reader.GetOrdinal("DefaultStorageItemID");
			if (!reader.IsDBNull(ord_Item_DefaultStorageItemID))
			{
				item.DefaultStorageItemID = reader.GetInt32(ord_Item_DefaultStorageItemID);
			}


            // Any field whose column was null still holds the value it got from new Item().
            return item;
        }

        #endregion
    }
}
