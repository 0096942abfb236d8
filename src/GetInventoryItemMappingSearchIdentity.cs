/*
 * Carries the criteria and paging options for the inventory item mapping search in one object. The
 * constructor copies its seven arguments into matching auto-properties without validation or
 * defaults, and any of them may be null.
 */
using System;
using System.Data;
using BraveNor.LIMS.DAL.DataAccess.Generic;
using BraveNor.LIMS.DAL.BusinessEntities;


namespace BraveNor.LIMS.DAL.DataAccess
{      
  internal class GetInventoryItemMappingSearchIdentity 
  {
      #region Constructors
      /// <summary>
      /// Argument order matters: three criteria share the type int?, so swapping itemID and flags
      /// still compiles but fills the wrong properties.
      /// </summary>
      public GetInventoryItemMappingSearchIdentity(System.Nullable<System.Int32> inventoryItemMappingID, System.Nullable<System.Int32> itemID, string mappingType, System.Nullable<System.Int32> flags , 
        System.Nullable<int> currentPage, 
        System.Nullable<int> pageSize,
        string sortBy)
      {
        InventoryItemMappingID=inventoryItemMappingID;
        ItemID=itemID;
        MappingType=mappingType;
        Flags=flags;
      CurrentPage=currentPage;
      PageSize=pageSize;
      SortBy=sortBy;
      }
      #endregion
      #region Public Properties

      public System.Nullable<System.Int32> InventoryItemMappingID
      {
      get;
      set;
      }

      public System.Nullable<System.Int32> ItemID
      {
      get;
      set;
      }

      public string MappingType
      {
      get;
      set;
      }

      public System.Nullable<System.Int32> Flags
      {
      get;
      set;
      }

      /// <summary>
      /// Paging values are kept as given; nothing here checks that CurrentPage or PageSize is
      /// positive.
      /// </summary>
      public System.Nullable<int> CurrentPage
      {
       get;
       set;
      }

      public System.Nullable<int> PageSize
      {
       get;
       set;
      }

      public string SortBy
      {
       get;
       set;
      }

      #endregion

   }
}
