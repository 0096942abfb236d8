/*
 * Turns the row returned for a single inventory lookup into an Inventory object. Each expected
 * column is located by name, checked for DBNull and copied with the getter matching its stored
 * type. Null columns are skipped, so the property keeps its freshly constructed value. It reads
 * the same columns, with the same types, as GetAllFromInventoryFactory, so a change to the
 * Inventory columns applies to both.
 */
using System.Data;
using BraveNor.LIMS.DAL.BusinessEntities;

namespace BraveNor.LIMS.DAL.DataAccess
{
    /// <summary>
    /// Has no fields, so an instance can be reused for any number of rows.
    /// </summary>
    internal sealed class GetInventoryByInventoryIDFactory : IDomainObjectFactory<Inventory>
    {
        /// <summary>
        /// Maps only the current row: the caller must position the reader with Read first, and this
        /// method does not move it.
        /// </summary>
        public Inventory Construct(IDataReader reader)
        {
            var inventory = new Inventory();

			// GetOrdinal throws when a name is absent from the result, and it runs before the null
			// check, so every listed column has to be returned even when its value is null.
			int inventoryIDOrdinal = reader.GetOrdinal("InventoryID");
			if (!reader.IsDBNull(inventoryIDOrdinal))
			{
				inventory.InventoryID = reader.GetInt32(inventoryIDOrdinal);
			}

			int descriptionOrdinal = reader.GetOrdinal("Description");
			if (!reader.IsDBNull(descriptionOrdinal))
			{
				inventory.Description = reader.GetString(descriptionOrdinal);
			}

			int createdOnOrdinal = reader.GetOrdinal("CreatedOn");
			if (!reader.IsDBNull(createdOnOrdinal))
			{
				inventory.CreatedOn = reader.GetDateTime(createdOnOrdinal);
			}

			int createdByOrdinal = reader.GetOrdinal("CreatedBy");
			if (!reader.IsDBNull(createdByOrdinal))
			{
				inventory.CreatedBy = reader.GetString(createdByOrdinal);
			}

			int lastUpdatedOnOrdinal = reader.GetOrdinal("LastUpdatedOn");
			if (!reader.IsDBNull(lastUpdatedOnOrdinal))
			{
				inventory.LastUpdatedOn = reader.GetDateTime(lastUpdatedOnOrdinal);
			}

			int lastUpdatedByOrdinal = reader.GetOrdinal("LastUpdatedBy");
			if (!reader.IsDBNull(lastUpdatedByOrdinal))
			{
				inventory.LastUpdatedBy = reader.GetString(lastUpdatedByOrdinal);
			}

			int locationIDOrdinal = reader.GetOrdinal("LocationID");
			if (!reader.IsDBNull(locationIDOrdinal))
			{
				inventory.LocationID = reader.GetInt32(locationIDOrdinal);
			}

			int divisionIDOrdinal = reader.GetOrdinal("DivisionID");
			if (!reader.IsDBNull(divisionIDOrdinal))
			{
				// DivisionID uses GetInt16, so the result column must be a 16-bit integer; a wider
				// type makes the getter throw.
				inventory.DivisionID = reader.GetInt16(divisionIDOrdinal);
			}

			int itemIDOrdinal = reader.GetOrdinal("ItemID");
			if (!reader.IsDBNull(itemIDOrdinal))
			{
				inventory.ItemID = reader.GetInt32(itemIDOrdinal);
			}

			int storageLocationOrdinal = reader.GetOrdinal("StorageLocation");
			if (!reader.IsDBNull(storageLocationOrdinal))
			{
				inventory.StorageLocation = reader.GetString(storageLocationOrdinal);
			}

			int storageItemIDOrdinal = reader.GetOrdinal("StorageItemID");
			if (!reader.IsDBNull(storageItemIDOrdinal))
			{
				inventory.StorageItemID = reader.GetInt32(storageItemIDOrdinal);
			}

			int unitIDOrdinal = reader.GetOrdinal("UnitID");
			if (!reader.IsDBNull(unitIDOrdinal))
			{
				inventory.UnitID = reader.GetInt32(unitIDOrdinal);
			}

			int quantityOrdinal = reader.GetOrdinal("Quantity");
			if (!reader.IsDBNull(quantityOrdinal))
			{
				// Quantity is read as decimal, so fractional amounts are kept exactly.
				inventory.Quantity = reader.GetDecimal(quantityOrdinal);
			}

			int statusOrdinal = reader.GetOrdinal("Status");
			if (!reader.IsDBNull(statusOrdinal))
			{
				inventory.Status = reader.GetString(statusOrdinal);
			}

			int averageCostOrdinal = reader.GetOrdinal("AverageCost");
			if (!reader.IsDBNull(averageCostOrdinal))
			{
				inventory.AverageCost = reader.GetDecimal(averageCostOrdinal);
			}

			int partNumberOrdinal = reader.GetOrdinal("PartNumber");
			if (!reader.IsDBNull(partNumberOrdinal))
			{
				inventory.PartNumber = reader.GetString(partNumberOrdinal);
			}

			int lotNumberOrdinal = reader.GetOrdinal("LotNumber");
			if (!reader.IsDBNull(lotNumberOrdinal))
			{
				inventory.LotNumber = reader.GetString(lotNumberOrdinal);
			}

			int serialNumberOrdinal = reader.GetOrdinal("SerialNumber");
			if (!reader.IsDBNull(serialNumberOrdinal))
			{
				inventory.SerialNumber = reader.GetString(serialNumberOrdinal);
			}

			int expirationDateOrdinal = reader.GetOrdinal("ExpirationDate");
			if (!reader.IsDBNull(expirationDateOrdinal))
			{
				inventory.ExpirationDate = reader.GetDateTime(expirationDateOrdinal);
			}

			int activeOrdinal = reader.GetOrdinal("Active");
			if (!reader.IsDBNull(activeOrdinal))
			{
				inventory.Active = reader.GetBoolean(activeOrdinal);
			}

			int flagsOrdinal = reader.GetOrdinal("Flags");
			if (!reader.IsDBNull(flagsOrdinal))
			{
				// Flags is copied as a plain 32-bit integer; no bits are interpreted here.
				inventory.Flags = reader.GetInt32(flagsOrdinal);
			}

            return inventory;
        }
    }
}
