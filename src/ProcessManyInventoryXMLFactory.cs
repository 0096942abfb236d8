/*
 * Builds an Inventory entity from the current row of the reader returned by the
 * ProcessManyInventoryXML stored procedure, copying twenty-one named columns into properties. As
 * with the other factories, the caller advances the reader and calls Construct once per row. A
 * NULL column is skipped, so that property keeps the default of a new Inventory. Every column is
 * looked up by name, so the procedure must return all of them, in any order.
 */
using System;
using System.Text;
using System.Data;

using BraveNor.LIMS.DAL.DataAccess;
using BraveNor.LIMS.DAL.BusinessEntities;

namespace BraveNor.LIMS.DAL.DataAccess
{
    internal class ProcessManyInventoryXMLFactory : IDomainObjectFactory<Inventory>
    {
        public Inventory Construct(IDataReader reader)
        {
            // A new Inventory for each row keeps fields from earlier rows from leaking into this
            // one.
            Inventory p = new Inventory();
            int ordinal;
		
            ordinal = reader.GetOrdinal("InventoryID");
    		if (!reader.IsDBNull(ordinal)) p.InventoryID = reader.GetInt32(ordinal);
            ordinal = reader.GetOrdinal("Description");
    		if (!reader.IsDBNull(ordinal)) p.Description = reader.GetString(ordinal);
            ordinal = reader.GetOrdinal("CreatedOn");
    		if (!reader.IsDBNull(ordinal)) p.CreatedOn = reader.GetDateTime(ordinal);
            ordinal = reader.GetOrdinal("CreatedBy");
    		if (!reader.IsDBNull(ordinal)) p.CreatedBy = reader.GetString(ordinal);
            ordinal = reader.GetOrdinal("LastUpdatedOn");
    		if (!reader.IsDBNull(ordinal)) p.LastUpdatedOn = reader.GetDateTime(ordinal);
            ordinal = reader.GetOrdinal("LastUpdatedBy");
    		if (!reader.IsDBNull(ordinal)) p.LastUpdatedBy = reader.GetString(ordinal);
            ordinal = reader.GetOrdinal("LocationID");
    		if (!reader.IsDBNull(ordinal)) p.LocationID = reader.GetInt32(ordinal);
            // DivisionID is read with GetInt16, so the column has to be a 16-bit integer type; a
            // 32-bit column would fail here because the getter does not convert.
            ordinal = reader.GetOrdinal("DivisionID");
    		if (!reader.IsDBNull(ordinal)) p.DivisionID = reader.GetInt16(ordinal);
            ordinal = reader.GetOrdinal("ItemID");
    		if (!reader.IsDBNull(ordinal)) p.ItemID = reader.GetInt32(ordinal);
            ordinal = reader.GetOrdinal("StorageLocation");
    		if (!reader.IsDBNull(ordinal)) p.StorageLocation = reader.GetString(ordinal);
            ordinal = reader.GetOrdinal("StorageItemID");
    		if (!reader.IsDBNull(ordinal)) p.StorageItemID = reader.GetInt32(ordinal);
            ordinal = reader.GetOrdinal("UnitID");
    		if (!reader.IsDBNull(ordinal)) p.UnitID = reader.GetInt32(ordinal);
            // Quantity and AverageCost use GetDecimal, so the columns must be a decimal or numeric
            // type rather than a floating-point type.
            ordinal = reader.GetOrdinal("Quantity");
    		if (!reader.IsDBNull(ordinal)) p.Quantity = reader.GetDecimal(ordinal);
            ordinal = reader.GetOrdinal("Status");
    		if (!reader.IsDBNull(ordinal)) p.Status = reader.GetString(ordinal);
            ordinal = reader.GetOrdinal("AverageCost");
    		if (!reader.IsDBNull(ordinal)) p.AverageCost = reader.GetDecimal(ordinal);
            ordinal = reader.GetOrdinal("PartNumber");
    		if (!reader.IsDBNull(ordinal)) p.PartNumber = reader.GetString(ordinal);
            ordinal = reader.GetOrdinal("LotNumber");
    		if (!reader.IsDBNull(ordinal)) p.LotNumber = reader.GetString(ordinal);
            ordinal = reader.GetOrdinal("SerialNumber");
    		if (!reader.IsDBNull(ordinal)) p.SerialNumber = reader.GetString(ordinal);
            ordinal = reader.GetOrdinal("ExpirationDate");
    		if (!reader.IsDBNull(ordinal)) p.ExpirationDate = reader.GetDateTime(ordinal);
            // Active is read as a boolean, so the column must be a bit type; a NULL leaves Active
            // at its default.
            ordinal = reader.GetOrdinal("Active");
    		if (!reader.IsDBNull(ordinal)) p.Active = reader.GetBoolean(ordinal);
            ordinal = reader.GetOrdinal("Flags");
    		if (!reader.IsDBNull(ordinal)) p.Flags = reader.GetInt32(ordinal);
            // ActionRequired is the last column read, and like the rest it is located by name
            // rather than by position.
            ordinal = reader.GetOrdinal("ActionRequired");
    		if (!reader.IsDBNull(ordinal)) p.ActionRequired = reader.GetString(ordinal);
            return p;
        }
    }
}
