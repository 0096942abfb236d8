/*
 * Turns the row an open data reader is currently on into a new Item, copying each named column
 * into the property of the same name. Construct reads only the current row, so the caller must
 * already have called Read and got true; it never advances or closes the reader. Each column is
 * found by name and read only when it is not NULL, so a NULL column leaves that property at
 * whatever the new Item starts with. Each call builds and returns one Item and keeps no state
 * between calls.
 */
namespace BraveNor.LIMS.DAL.DataAccess
{
    using System;
    using System.Data;
    using BraveNor.LIMS.DAL.BusinessEntities;

    /// <summary>
    /// Class Definition for Item.
    /// </summary>
    internal class GetAllFromItemFactory : IDomainObjectFactory<Item>
    {
        /// <summary>
        /// Constructs a Item object based on the data pointed to by the passed in IDataReader object.
        /// </summary>
        /// <param name="reader">The IDataReader object pointing to the data used to construct the Item object.</param>
        /// <returns>The constructed Item object.</returns>
        public Item Construct(IDataReader reader)
        {
            // A new Item is created on every call, so rows never share an object; any property
            // skipped below because its column is NULL keeps this instance's starting value.
            Item item = new Item();

            // GetOrdinal looks the column up by name on every call, so the order of columns in the
            // result set does not matter, but every named column must be present or the lookup
            // throws, even when the value would be NULL.
            int itemIDColumnIndex = reader.GetOrdinal("ItemID");
            // The IsDBNull guard comes first because the typed getters throw on a NULL value
            // instead of returning a default; the same check-then-read pair repeats for every
            // column below.
            if (!reader.IsDBNull(itemIDColumnIndex))
            {
                item.ItemID = reader.GetInt32(itemIDColumnIndex);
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
            // CreatedOn and LastUpdatedOn are read with GetDateTime, so these columns must hold
            // date/time values; a date stored as text is not parsed here.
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
            // Active and EnableInventory are the only columns read with GetBoolean, so both must
            // come back as a boolean or bit value.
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
            // DefaultCost is read as decimal, so a stored 12.50 arrives as exactly 12.50 rather
            // than as a binary floating-point approximation.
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
            // DivisionID is the one column read with GetInt16 instead of GetInt32; readers such as
            // SqlDataReader do no numeric conversion in their typed getters, so this column has to
            // come back as a 16-bit integer.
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
            // RecordID is read with GetString, unlike the integer ...ID columns above, so this
            // column has to be character data.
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
            // To add a column, add both the GetOrdinal lookup and the guarded read, and make sure
            // the result set includes the column, since a missing name makes GetOrdinal throw for
            // every row.
            int defaultStorageItemIDColumnIndex = reader.GetOrdinal("DefaultStorageItemID");
            if (!reader.IsDBNull(defaultStorageItemIDColumnIndex))
            {
                item.DefaultStorageItemID = reader.GetInt32(defaultStorageItemIDColumnIndex);
            }
            // The returned Item reflects only the current row; to build the next Item the caller
            // moves the reader on and calls Construct again.
            return item;
        }
    }
}
