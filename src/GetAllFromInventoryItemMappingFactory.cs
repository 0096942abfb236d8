/*
 * Turns the current row of a data reader into a new InventoryItemMapping, for the result set that
 * lists every mapping. Construct reads nine columns by name, one per block so the local ordinal i
 * can be reused, and copies a value only when the column is not NULL. It never calls Read, so it
 * maps whichever row the reader is positioned on, and the caller moves the reader between rows.
 */
using System;
using System.Text;
using System.Data;
using BraveNor.LIMS.DAL.DataAccess.Generic;
using BraveNor.LIMS.DAL.BusinessEntities;

namespace BraveNor.LIMS.DAL.DataAccess
{
    /// <summary>
    /// Holds no fields, so one instance can map any number of rows in turn.
    /// </summary>
    internal class GetAllFromInventoryItemMappingFactory: IDomainObjectFactory<InventoryItemMapping>
    {
        /// <summary>
        /// Every listed column must be present in the result set: a NULL value just leaves that
        /// property untouched, but an absent column makes GetOrdinal throw before the later columns
        /// are read.
        /// </summary>
        public InventoryItemMapping Construct(IDataReader reader)
        {
            InventoryItemMapping inventoryItemMapping= new InventoryItemMapping();
            {
                // No conversion is done here, so each column's type must suit the getter used for
                // it: GetInt32, GetString or GetDateTime.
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
                    // The DateTime is taken as the reader returns it; nothing here adjusts its
                    // kind or time zone.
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
            
            // Properties whose columns were NULL keep whatever value the InventoryItemMapping
            // constructor gave them.
            return inventoryItemMapping;
        }
    }
}
