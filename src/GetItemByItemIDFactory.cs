/*
 * Builds one Item from the data reader's current row, reading the same columns by name that
 * GetAllFromItemFactory reads. The caller positions the reader with Read before calling Construct;
 * the method only reads, never moves the reader, and returns a new Item each time. Every column is
 * looked up by name and copied only when it is not NULL, so NULL columns leave the corresponding
 * property at the value a new Item is created with.
 */
namespace BraveNor.LIMS.DAL.DataAccess
{
    using System;
    using System.Data;
    using BraveNor.LIMS.DAL.BusinessEntities;

    /// <summary>
    /// Class Definition for Item.
    /// </summary>
    internal sealed class GetItemByItemIDFactory : IDomainObjectFactory<Item>
    {
        /// <summary>
        /// Constructs a Item object based on the data pointed to by the passed in IDataReader object.
        /// </summary>
        /// <param name="reader">The IDataReader object pointing to the data used to construct the Item object.</param>
        /// <returns>The constructed Item object.</returns>
        public Item Construct(IDataReader reader)
        {
            // Each call gets its own Item; a NULL column below means its property is simply never
            // assigned on this instance.
            Item item = new Item();

            // Columns are located by name rather than by position, so the result set may return
            // them in any order; a column missing from the result set makes GetOrdinal throw,
            // regardless of its value.
            int idColumnIndex = reader.GetOrdinal("ItemID");
            // Checking IsDBNull before reading is required: a typed getter such as GetInt32 throws
            // on NULL rather than yielding zero.
            if (!reader.IsDBNull(idColumnIndex))
            {
                item.ItemID = reader.GetInt32(idColumnIndex);
            }
            int itemCodeColumnIndex = reader.GetOrdinal("ItemCode");
            if (!reader.IsDBNull(itemCodeColumnIndex))
            {
                item.ItemCode = reader.GetString(itemCodeColumnIndex);
            }
            int descriptionColumnIndex = reader.GetOrdinal("Description");
            if (!reader.IsDBNull(descriptionColumnIndex))
            {
                item.Description = reader.GetString(descriptionColumnIndex);
            }
            // Both audit timestamps, CreatedOn and LastUpdatedOn, use GetDateTime and therefore
            // need date/time columns, not text.
            int createdOnColumnIndex = reader.GetOrdinal("CreatedOn");
            if (!reader.IsDBNull(createdOnColumnIndex))
            {
                item.CreatedOn = reader.GetDateTime(createdOnColumnIndex);
            }
            int createdByColumnIndex = reader.GetOrdinal("CreatedBy");
            if (!reader.IsDBNull(createdByColumnIndex))
            {
                item.CreatedBy = reader.GetString(createdByColumnIndex);
            }
            int lastUpdatedOnColumnIndex = reader.GetOrdinal("LastUpdatedOn");
            if (!reader.IsDBNull(lastUpdatedOnColumnIndex))
            {
                item.LastUpdatedOn = reader.GetDateTime(lastUpdatedOnColumnIndex);
            }
            int lastUpdatedByColumnIndex = reader.GetOrdinal("LastUpdatedBy");
            if (!reader.IsDBNull(lastUpdatedByColumnIndex))
            {
                item.LastUpdatedBy = reader.GetString(lastUpdatedByColumnIndex);
            }
            // GetBoolean is used for Active here and for EnableInventory below; no other columns
            // are read as booleans.
            int activeColumnIndex = reader.GetOrdinal("Active");
            if (!reader.IsDBNull(activeColumnIndex))
            {
                item.Active = reader.GetBoolean(activeColumnIndex);
            }
            int typeColumnIndex = reader.GetOrdinal("Type");
            if (!reader.IsDBNull(typeColumnIndex))
            {
                item.Type = reader.GetString(typeColumnIndex);
            }
            int subTypeColumnIndex = reader.GetOrdinal("SubType");
            if (!reader.IsDBNull(subTypeColumnIndex))
            {
                item.SubType = reader.GetString(subTypeColumnIndex);
            }
            int manufacturerColumnIndex = reader.GetOrdinal("Manufacturer");
            if (!reader.IsDBNull(manufacturerColumnIndex))
            {
                item.Manufacturer = reader.GetString(manufacturerColumnIndex);
            }
            // DefaultCost goes through GetDecimal, which keeps the exact stored amount, for
            // example 99.95 stays 99.95.
            int defaultCostColumnIndex = reader.GetOrdinal("DefaultCost");
            if (!reader.IsDBNull(defaultCostColumnIndex))
            {
                item.DefaultCost = reader.GetDecimal(defaultCostColumnIndex);
            }
            int defaultCurrencyIDColumnIndex = reader.GetOrdinal("DefaultCurrencyID");
            if (!reader.IsDBNull(defaultCurrencyIDColumnIndex))
            {
                item.DefaultCurrencyID = reader.GetInt32(defaultCurrencyIDColumnIndex);
            }
            int defaultQuantityColumnIndex = reader.GetOrdinal("DefaultQuantity");
            if (!reader.IsDBNull(defaultQuantityColumnIndex))
            {
                item.DefaultQuantity = reader.GetInt32(defaultQuantityColumnIndex);
            }
            int defaultVendorIDColumnIndex = reader.GetOrdinal("DefaultVendorID");
            if (!reader.IsDBNull(defaultVendorIDColumnIndex))
            {
                item.DefaultVendorID = reader.GetInt32(defaultVendorIDColumnIndex);
            }
            int defaultStorageLocationColumnIndex = reader.GetOrdinal("DefaultStorageLocation");
            if (!reader.IsDBNull(defaultStorageLocationColumnIndex))
            {
                item.DefaultStorageLocation = reader.GetString(defaultStorageLocationColumnIndex);
            }
            int defaultUnitIDColumnIndex = reader.GetOrdinal("DefaultUnitID");
            if (!reader.IsDBNull(defaultUnitIDColumnIndex))
            {
                item.DefaultUnitID = reader.GetInt32(defaultUnitIDColumnIndex);
            }
            int thresholdMinQtyColumnIndex = reader.GetOrdinal("ThresholdMinQty");
            if (!reader.IsDBNull(thresholdMinQtyColumnIndex))
            {
                item.ThresholdMinQty = reader.GetInt32(thresholdMinQtyColumnIndex);
            }
            int thresholdMaxQtyColumnIndex = reader.GetOrdinal("ThresholdMaxQty");
            if (!reader.IsDBNull(thresholdMaxQtyColumnIndex))
            {
                item.ThresholdMaxQty = reader.GetInt32(thresholdMaxQtyColumnIndex);
            }
            int barcodeColumnIndex = reader.GetOrdinal("Barcode");
            if (!reader.IsDBNull(barcodeColumnIndex))
            {
                item.Barcode = reader.GetString(barcodeColumnIndex);
            }
            int enableInventoryColumnIndex = reader.GetOrdinal("EnableInventory");
            if (!reader.IsDBNull(enableInventoryColumnIndex))
            {
                item.EnableInventory = reader.GetBoolean(enableInventoryColumnIndex);
            }
            int locationIDColumnIndex = reader.GetOrdinal("LocationID");
            if (!reader.IsDBNull(locationIDColumnIndex))
            {
                item.LocationID = reader.GetInt32(locationIDColumnIndex);
            }
            // DivisionID alone is read as a 16-bit integer; the other ID columns use GetInt32. A
            // reader that does not convert types requires the column to be a 16-bit integer, or
            // this read throws.
            int divisionIDColumnIndex = reader.GetOrdinal("DivisionID");
            if (!reader.IsDBNull(divisionIDColumnIndex))
            {
                item.DivisionID = reader.GetInt16(divisionIDColumnIndex);
            }
            int belongsToColumnIndex = reader.GetOrdinal("BelongsTo");
            if (!reader.IsDBNull(belongsToColumnIndex))
            {
                item.BelongsTo = reader.GetString(belongsToColumnIndex);
            }
            // RecordID, despite its ...ID suffix, is read with GetString, so the column must hold
            // character data rather than a number.
            int recordIDColumnIndex = reader.GetOrdinal("RecordID");
            if (!reader.IsDBNull(recordIDColumnIndex))
            {
                item.RecordID = reader.GetString(recordIDColumnIndex);
            }
            int flagsColumnIndex = reader.GetOrdinal("Flags");
            if (!reader.IsDBNull(flagsColumnIndex))
            {
                item.Flags = reader.GetInt32(flagsColumnIndex);
            }
            // DefaultStorageItemID is the last column copied; a new column needs its own lookup
            // and guarded read, and the result set must contain it.
            int defaultStorageItemIDColumnIndex = reader.GetOrdinal("DefaultStorageItemID");
            if (!reader.IsDBNull(defaultStorageItemIDColumnIndex))
            {
                item.DefaultStorageItemID = reader.GetInt32(defaultStorageItemIDColumnIndex);
            }
            // The Item covers only the current row; reading further rows is left to the caller.
            return item;
        }
    }
}
