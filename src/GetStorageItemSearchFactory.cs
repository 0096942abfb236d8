/*
 * Turns each row of a storage item search result into a StorageItem. Alongside the entity columns,
 * every row must carry an RCount column, which is copied onto the item as is. Construct reads only
 * the reader's current row and never advances it, so the caller drives Read and owns the reader.
 * Columns are found by name, and a NULL value skips its assignment. A non-NULL value is read with
 * a getter of fixed type, so the procedure's column types must match those getters.
 */
using System;
using System.Data;
using System.Data.Common;
using System.Text;
using Microsoft.Practices.EnterpriseLibrary.Data;
using BraveNor.LIMS.DAL.DataAccess.Generic;
using BraveNor.LIMS.DAL.BusinessEntities;
namespace BraveNor.LIMS.DAL.DataAccess
{
    /// <summary>
    /// Summary description for GetStorageItemSearchFactory.
    /// </summary>
    class GetStorageItemSearchFactory : IDomainObjectFactory<StorageItem>
    {
        /// <summary>
        /// Constructor for GetStorageItemSearchFactory
        /// </summary>
        public GetStorageItemSearchFactory()
		{
		}

        /// <summary>
        /// Construct
        /// </summary>
        /// <param name="reader">reader as a IDataReader.</param>
        /// <returns>Returns StorageItem</returns>
        public StorageItem Construct(IDataReader reader) 
        {
            // One new entity per row, so no value carries over from a previous row when a column
            // is NULL.
            StorageItem storageItem = new StorageItem();

            // RCount is looked up like every other column, so a result set without it makes
            // GetOrdinal throw before any property is set. A NULL RCount skips the assignment.
            int theRCountCol = reader.GetOrdinal("RCount");
            if (!reader.IsDBNull(theRCountCol))
                storageItem.RCount = reader.GetInt32(theRCountCol);

            // A row with StorageItemID 7 and ParentStorageItemID NULL yields an item with
            // StorageItemID 7 and no parent ID assigned. The NULL test is what prevents the getter
            // call.
            int theStorageItemIDCol = reader.GetOrdinal("StorageItemID");
            if(!reader.IsDBNull(theStorageItemIDCol))
                storageItem.StorageItemID = reader.GetInt32(theStorageItemIDCol);

            int theStorageItemNameCol = reader.GetOrdinal("StorageItemName");
            if(!reader.IsDBNull(theStorageItemNameCol))
                storageItem.StorageItemName = reader.GetString(theStorageItemNameCol);

            int theStorageItemDescriptionCol = reader.GetOrdinal("StorageItemDescription");
            if(!reader.IsDBNull(theStorageItemDescriptionCol))
                storageItem.StorageItemDescription = reader.GetString(theStorageItemDescriptionCol);

            // The template ID is read as a 32-bit integer. A NULL leaves it unassigned.
            int theStorageItemTemplateIDCol = reader.GetOrdinal("StorageItemTemplateID");
            if(!reader.IsDBNull(theStorageItemTemplateIDCol))
                storageItem.StorageItemTemplateID = reader.GetInt32(theStorageItemTemplateIDCol);

            int theParentStorageItemIDCol = reader.GetOrdinal("ParentStorageItemID");
            if(!reader.IsDBNull(theParentStorageItemIDCol))
                storageItem.ParentStorageItemID = reader.GetInt32(theParentStorageItemIDCol);

            int theCapacityCol = reader.GetOrdinal("Capacity");
            if(!reader.IsDBNull(theCapacityCol))
                storageItem.Capacity = reader.GetInt32(theCapacityCol);

            int theBarcodeCol = reader.GetOrdinal("Barcode");
            if(!reader.IsDBNull(theBarcodeCol))
                storageItem.Barcode = reader.GetString(theBarcodeCol);

            // GetDouble is used for ItemWidth, ItemHeight and ItemLength, and later for
            // TotalWeight. Their columns must be double precision, or the read can throw an
            // invalid cast.
            int theItemWidthCol = reader.GetOrdinal("ItemWidth");
            if(!reader.IsDBNull(theItemWidthCol))
                storageItem.ItemWidth = reader.GetDouble(theItemWidthCol);

            int theItemHeightCol = reader.GetOrdinal("ItemHeight");
            if(!reader.IsDBNull(theItemHeightCol))
                storageItem.ItemHeight = reader.GetDouble(theItemHeightCol);

            int theItemLengthCol = reader.GetOrdinal("ItemLength");
            if(!reader.IsDBNull(theItemLengthCol))
                storageItem.ItemLength = reader.GetDouble(theItemLengthCol);

            int theFlagsCol = reader.GetOrdinal("Flags");
            if(!reader.IsDBNull(theFlagsCol))
                storageItem.Flags = reader.GetInt32(theFlagsCol);

            // Boolean columns are read with GetBoolean and must be bit typed. A NULL is skipped,
            // not turned into false.
            int theMovableCol = reader.GetOrdinal("Movable");
            if(!reader.IsDBNull(theMovableCol))
                storageItem.Movable = reader.GetBoolean(theMovableCol);

            int theCreatedByCol = reader.GetOrdinal("CreatedBy");
            if(!reader.IsDBNull(theCreatedByCol))
                storageItem.CreatedBy = reader.GetString(theCreatedByCol);

            // GetDateTime needs a date/time column. The same holds for LastUpdatedOn, OpenDate and
            // CloseDate.
            int theCreatedOnCol = reader.GetOrdinal("CreatedOn");
            if(!reader.IsDBNull(theCreatedOnCol))
                storageItem.CreatedOn = reader.GetDateTime(theCreatedOnCol);

            int theLastUpdatedByCol = reader.GetOrdinal("LastUpdatedBy");
            if(!reader.IsDBNull(theLastUpdatedByCol))
                storageItem.LastUpdatedBy = reader.GetString(theLastUpdatedByCol);

            int theLastUpdatedOnCol = reader.GetOrdinal("LastUpdatedOn");
            if(!reader.IsDBNull(theLastUpdatedOnCol))
                storageItem.LastUpdatedOn = reader.GetDateTime(theLastUpdatedOnCol);

            int theActiveCol = reader.GetOrdinal("Active");
            if(!reader.IsDBNull(theActiveCol))
                storageItem.Active = reader.GetBoolean(theActiveCol);

            int theUnitCol = reader.GetOrdinal("Unit");
            if(!reader.IsDBNull(theUnitCol))
                storageItem.Unit = reader.GetString(theUnitCol);

            int theStatusIDCol = reader.GetOrdinal("StatusID");
            if(!reader.IsDBNull(theStatusIDCol))
                storageItem.StatusID = reader.GetInt32(theStatusIDCol);

            int theTotalWeightCol = reader.GetOrdinal("TotalWeight");
            if(!reader.IsDBNull(theTotalWeightCol))
                storageItem.TotalWeight = reader.GetDouble(theTotalWeightCol);

            int theLocationIDCol = reader.GetOrdinal("LocationID");
            if(!reader.IsDBNull(theLocationIDCol))
                storageItem.LocationID = reader.GetInt32(theLocationIDCol);

            int theClientIDCol = reader.GetOrdinal("ClientID");
            if(!reader.IsDBNull(theClientIDCol))
                storageItem.ClientID = reader.GetInt32(theClientIDCol);

            int theStorageMaterialTypeIDCol = reader.GetOrdinal("StorageMaterialTypeID");
            if(!reader.IsDBNull(theStorageMaterialTypeIDCol))
                storageItem.StorageMaterialTypeID = reader.GetInt32(theStorageMaterialTypeIDCol);

            // The disposal flag follows the same boolean rule: it is assigned only when not NULL.
            int theIsStorageLocationForDisposalCol = reader.GetOrdinal("IsStorageLocationForDisposal");
            if (!reader.IsDBNull(theIsStorageLocationForDisposalCol))
                storageItem.IsStorageLocationForDisposal = reader.GetBoolean(theIsStorageLocationForDisposalCol);

            // OpenDate and CloseDate are tested separately, so an open item with no close date
            // gets only OpenDate.
            int theOpenDateCol = reader.GetOrdinal("OpenDate");
            if (!reader.IsDBNull(theOpenDateCol))
                storageItem.OpenDate = reader.GetDateTime(theOpenDateCol);

            int theCloseDateCol = reader.GetOrdinal("CloseDate");
            if (!reader.IsDBNull(theCloseDateCol))
                storageItem.CloseDate = reader.GetDateTime(theCloseDateCol);

            // DivisionID is the one 16-bit read, so its column must be a 16-bit integer.
            int theDivisionIDCol = reader.GetOrdinal("DivisionID");
            if (!reader.IsDBNull(theDivisionIDCol))
                storageItem.DivisionID = reader.GetInt16(theDivisionIDCol);

            int ItemNameFormatCol = reader.GetOrdinal("ItemNameFormat");

            if (!reader.IsDBNull(ItemNameFormatCol))

                storageItem.ItemNameFormat = reader.GetString(ItemNameFormatCol);

            // This ID is read independently of StorageItemTemplateID above. Each has its own
            // column name and property.
            int TemplateStorageItemIDCol = reader.GetOrdinal("TemplateStorageItemID");
            if ((!(reader.IsDBNull(TemplateStorageItemIDCol))))
                storageItem.TemplateStorageItemID = reader.GetInt32(TemplateStorageItemIDCol);

            // StorageShippingID is the only 64-bit read. Changing the column or the property to
            // another width would break this line.
            int StorageShippingIDCol = reader.GetOrdinal("StorageShippingID");
            if ((!(reader.IsDBNull(StorageShippingIDCol))))
                storageItem.StorageShippingID = reader.GetInt64(StorageShippingIDCol);

            // The item is returned with whatever properties were set. A row of all-NULL values
            // still returns an item.
            return storageItem; 
        }
    }
}
