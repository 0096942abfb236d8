/*
 * Reads one row returned for an XML item batch and turns it into an Item. It looks up twenty-six
 * named columns and copies each non-null value through the getter that matches the property type.
 * The column set is the one the Item update command sends, plus ActionRequired, which only this
 * result carries. Nulls leave the property as new Item() set it, and the reader must already be on
 * a row.
 */
using System;
using System.Data;

using BraveNor.LIMS.DAL.BusinessEntities;

namespace BraveNor.LIMS.DAL.DataAccess
{
    ///<Summary>
    /// This class implements the IDomainObjectFactory interface
    /// It is used to extract ProcessManyItemXML objects from the DataReaders
    ///</Summary>
    internal class ProcessManyItemXMLFactory : IDomainObjectFactory<Item>
    {
        #region Construct method

        //<summary>
        //This method extracts Item object from the SqlDataReader
        //</summary>
        //<param name="reader">An instance of IDataReader</param>
        //<returns>An instance of ProcessManyItemXML</returns>
        public Item Construct(IDataReader reader)
        {
            // Extract ProcessManyItemXML properties
            Item item = new Item();

            // ItemID is looked up by name like every other column here, so column order in the
            // result set does not matter.
            int itemIDIndex = reader.GetOrdinal("ItemID");
            if (!reader.IsDBNull(itemIDIndex))
            	item.ItemID = reader.GetInt32(itemIDIndex);
            int itemCodeIndex = reader.GetOrdinal("ItemCode");
            if (!reader.IsDBNull(itemCodeIndex))
            	item.ItemCode = reader.GetString(itemCodeIndex);
            int descriptionIndex = reader.GetOrdinal("Description");
            if (!reader.IsDBNull(descriptionIndex))
            	item.Description = reader.GetString(descriptionIndex);
            int createdOnIndex = reader.GetOrdinal("CreatedOn");
            if (!reader.IsDBNull(createdOnIndex))
            	item.CreatedOn = reader.GetDateTime(createdOnIndex);
            int createdByIndex = reader.GetOrdinal("CreatedBy");
            if (!reader.IsDBNull(createdByIndex))
            	item.CreatedBy = reader.GetString(createdByIndex);
            int lastUpdatedOnIndex = reader.GetOrdinal("LastUpdatedOn");
            if (!reader.IsDBNull(lastUpdatedOnIndex))
            	item.LastUpdatedOn = reader.GetDateTime(lastUpdatedOnIndex);
            int lastUpdatedByIndex = reader.GetOrdinal("LastUpdatedBy");
            if (!reader.IsDBNull(lastUpdatedByIndex))
            	item.LastUpdatedBy = reader.GetString(lastUpdatedByIndex);
            // Active and EnableInventory are read with GetBoolean, so their columns must be
            // bit-typed. A null keeps the Item's initial value rather than becoming false.
            int activeIndex = reader.GetOrdinal("Active");
            if (!reader.IsDBNull(activeIndex))
            	item.Active = reader.GetBoolean(activeIndex);
            int typeIndex = reader.GetOrdinal("Type");
            if (!reader.IsDBNull(typeIndex))
            	item.Type = reader.GetString(typeIndex);
            int subTypeIndex = reader.GetOrdinal("SubType");
            if (!reader.IsDBNull(subTypeIndex))
            	item.SubType = reader.GetString(subTypeIndex);
            int manufacturerIndex = reader.GetOrdinal("Manufacturer");
            if (!reader.IsDBNull(manufacturerIndex))
            	item.Manufacturer = reader.GetString(manufacturerIndex);
            int defaultCostIndex = reader.GetOrdinal("DefaultCost");
            // DefaultCost is the only decimal read. The other defaults and both thresholds are
            // 32-bit integers.
            if (!reader.IsDBNull(defaultCostIndex))
            	item.DefaultCost = reader.GetDecimal(defaultCostIndex);
            int defaultCurrencyIDIndex = reader.GetOrdinal("DefaultCurrencyID");
            if (!reader.IsDBNull(defaultCurrencyIDIndex))
            	item.DefaultCurrencyID = reader.GetInt32(defaultCurrencyIDIndex);
            int defaultQuantityIndex = reader.GetOrdinal("DefaultQuantity");
            if (!reader.IsDBNull(defaultQuantityIndex))
            	item.DefaultQuantity = reader.GetInt32(defaultQuantityIndex);
            int defaultVendorIDIndex = reader.GetOrdinal("DefaultVendorID");
            if (!reader.IsDBNull(defaultVendorIDIndex))
            	item.DefaultVendorID = reader.GetInt32(defaultVendorIDIndex);
            int defaultStorageLocationIndex = reader.GetOrdinal("DefaultStorageLocation");
            if (!reader.IsDBNull(defaultStorageLocationIndex))
            	item.DefaultStorageLocation = reader.GetString(defaultStorageLocationIndex);
            int defaultUnitIDIndex = reader.GetOrdinal("DefaultUnitID");
            if (!reader.IsDBNull(defaultUnitIDIndex))
            	item.DefaultUnitID = reader.GetInt32(defaultUnitIDIndex);
            int thresholdMinQtyIndex = reader.GetOrdinal("ThresholdMinQty");
            if (!reader.IsDBNull(thresholdMinQtyIndex))
            	item.ThresholdMinQty = reader.GetInt32(thresholdMinQtyIndex);
            int thresholdMaxQtyIndex = reader.GetOrdinal("ThresholdMaxQty");
            if (!reader.IsDBNull(thresholdMaxQtyIndex))
            	item.ThresholdMaxQty = reader.GetInt32(thresholdMaxQtyIndex);
            int barcodeIndex = reader.GetOrdinal("Barcode");
            if (!reader.IsDBNull(barcodeIndex))
            	item.Barcode = reader.GetString(barcodeIndex);
            int enableInventoryIndex = reader.GetOrdinal("EnableInventory");
            if (!reader.IsDBNull(enableInventoryIndex))
            	item.EnableInventory = reader.GetBoolean(enableInventoryIndex);
            int locationIDIndex = reader.GetOrdinal("LocationID");
            if (!reader.IsDBNull(locationIDIndex))
            	item.LocationID = reader.GetInt32(locationIDIndex);
            // DivisionID is read with GetInt16, so the column must be a 16-bit integer. This
            // matches the Int16 divisionID parameter in the Item update command.
            int divisionIDIndex = reader.GetOrdinal("DivisionID");
            if (!reader.IsDBNull(divisionIDIndex))
            	item.DivisionID = reader.GetInt16(divisionIDIndex);
            int belongsToIndex = reader.GetOrdinal("BelongsTo");
            if (!reader.IsDBNull(belongsToIndex))
            	item.BelongsTo = reader.GetString(belongsToIndex);
            int recordIDIndex = reader.GetOrdinal("RecordID");
            if (!reader.IsDBNull(recordIDIndex))
            	item.RecordID = reader.GetString(recordIDIndex);
            // Flags is read as one 32-bit integer and copied whole. Nothing here splits it into
            // separate values.
            int flagsIndex = reader.GetOrdinal("Flags");
            if (!reader.IsDBNull(flagsIndex))
            	item.Flags = reader.GetInt32(flagsIndex);
            int defaultStorageItemIDIndex = reader.GetOrdinal("DefaultStorageItemID");
            if (!reader.IsDBNull(defaultStorageItemIDIndex))
            	item.DefaultStorageItemID = reader.GetInt32(defaultStorageItemIDIndex);
            // ActionRequired is a string column found in this result but not among the update
            // command's parameters. A result set without it makes GetOrdinal fail for every row.
            int actionRequiredIndex = reader.GetOrdinal("ActionRequired");
            if (!reader.IsDBNull(actionRequiredIndex))
            	item.ActionRequired = reader.GetString(actionRequiredIndex);

            // The Item is returned with the reader still on the same row. The caller moves to the
            // next row.
            return item;
        }

        #endregion
    }
}
