/*
 * Turns the row returned by the look-up of one inventory item mapping by its ID into a new
 * InventoryItemMapping. The nine columns and their handling match the get-all row mapper: each
 * column is found by name, skipped when NULL, and otherwise read with the getter for its type.
 * Construct never calls Read, so it maps whichever row the reader is positioned on.
 */
using System;
using System.Text;
using System.Data;
using BraveNor.LIMS.DAL.DataAccess.Generic;
using BraveNor.LIMS.DAL.BusinessEntities;

namespace BraveNor.LIMS.DAL.DataAccess
{
    /// <summary>
    /// Sealed and without fields; one instance can be reused for any number of rows.
    /// </summary>
    internal sealed class GetInventoryItemMappingByInventoryItemMappingIDFactory : IDomainObjectFactory<InventoryItemMapping>
    {
        /// <summary>
        /// A new object is returned even when every column is NULL, so a non-null result does not
        /// by itself show that the row held data.
        /// </summary>
        public InventoryItemMapping Construct(IDataReader reader)
        {
            InventoryItemMapping inventoryItemMapping= new InventoryItemMapping();
            {
                // The column must exist in the result set or GetOrdinal throws; a NULL value only
                // leaves the property unset.
                int i = reader.GetOrdinal("InventoryItemMappingID");
                if (!reader.IsDBNull(i))
                {                    
                    inventoryItemMapping.InventoryItemMappingID = reader.GetInt32(i);
                }
            }
            {
                int i = reader.GetOrdinal("ItemID");
                if (!reader.IsDBNull(i))
                {                    
                    inventoryItemMapping.ItemID = reader.GetInt32(i);
                }
            }
            {
                int i = reader.GetOrdinal("MappingType");
                if (!reader.IsDBNull(i))
                {                    
                    inventoryItemMapping.MappingType = reader.GetString(i);
                }
            }
            {
                int i = reader.GetOrdinal("JsonData");
                if (!reader.IsDBNull(i))
                {                    
                    // JsonData is stored as the raw column string; nothing here parses or checks
                    // it.
                    inventoryItemMapping.JsonData = reader.GetString(i);
                }
            }
            {
                int i = reader.GetOrdinal("Flags");
                if (!reader.IsDBNull(i))
                {                    
                    inventoryItemMapping.Flags = reader.GetInt32(i);
                }
            }
            {
                int i = reader.GetOrdinal("LastUpdatedOn");
                if (!reader.IsDBNull(i))
                {                    
                    inventoryItemMapping.LastUpdatedOn = reader.GetDateTime(i);
                }
            }
            {
                int i = reader.GetOrdinal("LastUpdatedBy");
                if (!reader.IsDBNull(i))
                {                    
                    inventoryItemMapping.LastUpdatedBy = reader.GetString(i);
                }
            }
            {
                int i = reader.GetOrdinal("CreatedOn");
                if (!reader.IsDBNull(i))
                {                    
                    inventoryItemMapping.CreatedOn = reader.GetDateTime(i);
                }
            }
            {
                int i = reader.GetOrdinal("CreatedBy");
                if (!reader.IsDBNull(i))
                {                    
                    inventoryItemMapping.CreatedBy = reader.GetString(i);
                }
            }
            
            // Properties whose columns were NULL keep the values the InventoryItemMapping
            // constructor gave them.
            return inventoryItemMapping;
        }
    }
}
