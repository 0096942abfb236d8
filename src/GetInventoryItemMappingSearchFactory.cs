/*
 * Turns a row of the inventory item mapping search result into a new InventoryItemMapping. Besides
 * the nine entity columns it reads RCount, which no other mapping reader here reads, so the search
 * result set must carry that extra column. Each column is found by name and copied only when it is
 * not NULL, so a NULL leaves the property untouched.
 */
using System;
using System.Text;
using System.Data;
using BraveNor.LIMS.DAL.DataAccess.Generic;
using BraveNor.LIMS.DAL.BusinessEntities;

namespace BraveNor.LIMS.DAL.DataAccess
{
   internal class GetInventoryItemMappingSearchFactory : IDomainObjectFactory<InventoryItemMapping>
   {
    public InventoryItemMapping Construct(IDataReader reader)
    {
      InventoryItemMapping inventoryItemMapping= new InventoryItemMapping();
      {
       // RCount is read first, but the order has no effect since every column is looked up by
       // name; an absent column makes GetOrdinal throw.
       int i = reader.GetOrdinal("RCount");
       if (!reader.IsDBNull(i))
       { 
        inventoryItemMapping.RCount = reader.GetInt32(i);
       }
     }
    {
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
         // JsonData is copied as the raw string; nothing here parses it.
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
      // Properties whose columns were NULL keep the values the InventoryItemMapping constructor
      // gave them.
      return inventoryItemMapping;
    }
   }
}
