/*
 * Copies the current row of a reader into a new StorageItem, reading the same named columns with
 * the same typed getters field by field. Construct does not advance the reader, so the caller
 * calls Read first and keeps ownership of the reader. Each value is assigned only when its column
 * is not NULL. A missing column name or a column type that does not suit its getter ends the call
 * with an exception.
 */
using System;
using System.Data;
using System.Data.Common;
using Microsoft.Practices.EnterpriseLibrary.Data;
using BraveNor.LIMS.DAL.DataAccess.Generic;
using BraveNor.LIMS.DAL.BusinessEntities;

namespace BraveNor.LIMS.DAL.DataAccess
{
    /// <summary>
    /// Summary description for GetStorageItemByStorageItemIDFactory.
    /// </summary>
    sealed class GetStorageItemByStorageItemIDFactory : IDomainObjectFactory<StorageItem>
    {
        /// <summary>
        /// Construct
        /// </summary>
        /// <param name="reader">reader as a IDataReader.</param>
        /// <returns>Returns StorageItem</returns>
        public StorageItem Construct(IDataReader reader) 
        {
            // A fresh StorageItem per row. Properties whose columns are NULL keep their
            // constructed values.
            StorageItem storageitem = new StorageItem();

            // Looked up by name on every call. Reordering the procedure's columns is harmless, but
            // renaming or removing one makes GetOrdinal throw.
            int theStorageItemIDCol = reader.GetOrdinal("StorageItemID");

            // The blank line below does not end the if. The assignment after it is still the if's
            // body, so it runs only when the value is not NULL.
            if(!reader.IsDBNull(theStorageItemIDCol))

                storageitem.StorageItemID = reader.GetInt32(theStorageItemIDCol);
            int theStorageItemNameCol = reader.GetOrdinal("StorageItemName");

            if(!reader.IsDBNull(theStorageItemNameCol))

                storageitem.StorageItemName = reader.GetString(theStorageItemNameCol);
            int theStorageItemDescriptionCol = reader.GetOrdinal("StorageItemDescription");

            if(!reader.IsDBNull(theStorageItemDescriptionCol))

                storageitem.StorageItemDescription = reader.GetString(theStorageItemDescriptionCol);
            int theStorageItemTemplateIDCol = reader.GetOrdinal("StorageItemTemplateID");

            // The template ID and parent ID lack the blank line but follow the same rule: they are
            // assigned only for a non-NULL value.
            if (!reader.IsDBNull(theStorageItemTemplateIDCol))
                storageitem.StorageItemTemplateID = reader.GetInt32(theStorageItemTemplateIDCol);
            int theParentStorageItemIDCol = reader.GetOrdinal("ParentStorageItemID");

            if (!reader.IsDBNull(theParentStorageItemIDCol))
                storageitem.ParentStorageItemID = reader.GetInt32(theParentStorageItemIDCol);
            int theCapacityCol = reader.GetOrdinal("Capacity");

            if(!reader.IsDBNull(theCapacityCol))

                storageitem.Capacity = reader.GetInt32(theCapacityCol);
            int theBarcodeCol = reader.GetOrdinal("Barcode");

            if(!reader.IsDBNull(theBarcodeCol))

                storageitem.Barcode = reader.GetString(theBarcodeCol);
            // The three dimensions are read with GetDouble, so their columns must be double
            // precision. A decimal or single-precision column can throw instead of converting.
            int theItemWidthCol = reader.GetOrdinal("ItemWidth");

            if(!reader.IsDBNull(theItemWidthCol))

                storageitem.ItemWidth = reader.GetDouble(theItemWidthCol);
            int theItemHeightCol = reader.GetOrdinal("ItemHeight");

            if(!reader.IsDBNull(theItemHeightCol))

                storageitem.ItemHeight = reader.GetDouble(theItemHeightCol);
            int theItemLengthCol = reader.GetOrdinal("ItemLength");

            if(!reader.IsDBNull(theItemLengthCol))

                storageitem.ItemLength = reader.GetDouble(theItemLengthCol);
            int theFlagsCol = reader.GetOrdinal("Flags");

            if(!reader.IsDBNull(theFlagsCol))

                storageitem.Flags = reader.GetInt32(theFlagsCol);
            // Movable and Active use GetBoolean and need bit columns. A NULL leaves the property
            // as constructed, not false.
            int theMovableCol = reader.GetOrdinal("Movable");

            if(!reader.IsDBNull(theMovableCol))

                storageitem.Movable = reader.GetBoolean(theMovableCol);
            int theCreatedByCol = reader.GetOrdinal("CreatedBy");

            if(!reader.IsDBNull(theCreatedByCol))

                storageitem.CreatedBy = reader.GetString(theCreatedByCol);
            // GetDateTime requires a date/time column for CreatedOn, and likewise for
            // LastUpdatedOn below.
            int theCreatedOnCol = reader.GetOrdinal("CreatedOn");

            if(!reader.IsDBNull(theCreatedOnCol))

                storageitem.CreatedOn = reader.GetDateTime(theCreatedOnCol);
            int theLastUpdatedByCol = reader.GetOrdinal("LastUpdatedBy");

            if(!reader.IsDBNull(theLastUpdatedByCol))

                storageitem.LastUpdatedBy = reader.GetString(theLastUpdatedByCol);
            int theLastUpdatedOnCol = reader.GetOrdinal("LastUpdatedOn");

            if(!reader.IsDBNull(theLastUpdatedOnCol))

                storageitem.LastUpdatedOn = reader.GetDateTime(theLastUpdatedOnCol);
            int theActiveCol = reader.GetOrdinal("Active");

            if(!reader.IsDBNull(theActiveCol))

                storageitem.Active = reader.GetBoolean(theActiveCol);
            int theUnitCol = reader.GetOrdinal("Unit");

            if(!reader.IsDBNull(theUnitCol))

                storageitem.Unit = reader.GetString(theUnitCol);
            int theStatusIDCol = reader.GetOrdinal("StatusID");

            if(!reader.IsDBNull(theStatusIDCol))

                storageitem.StatusID = reader.GetInt32(theStatusIDCol);
            int theTotalWeightCol = reader.GetOrdinal("TotalWeight");

            if(!reader.IsDBNull(theTotalWeightCol))

                storageitem.TotalWeight = reader.GetDouble(theTotalWeightCol);
            int theLocationIDCol = reader.GetOrdinal("LocationID");

            if(!reader.IsDBNull(theLocationIDCol))

                storageitem.LocationID = reader.GetInt32(theLocationIDCol);
            int theClientIDCol = reader.GetOrdinal("ClientID");

            if(!reader.IsDBNull(theClientIDCol))

                storageitem.ClientID = reader.GetInt32(theClientIDCol);
            int theStorageMaterialTypeIDCol = reader.GetOrdinal("StorageMaterialTypeID");

            if(!reader.IsDBNull(theStorageMaterialTypeIDCol))

                storageitem.StorageMaterialTypeID = reader.GetInt32(theStorageMaterialTypeIDCol);
            // When the disposal flag is NULL, the assignment is skipped.
            int theIsStorageLocationForDisposalCol = reader.GetOrdinal("IsStorageLocationForDisposal");
            if (!reader.IsDBNull(theIsStorageLocationForDisposalCol))
                storageitem.IsStorageLocationForDisposal = reader.GetBoolean(theIsStorageLocationForDisposalCol);

            // OpenDate and CloseDate are independent. Either may be NULL while the other is set.
            int theOpenDateCol = reader.GetOrdinal("OpenDate");
            if (!reader.IsDBNull(theOpenDateCol))
                storageitem.OpenDate = reader.GetDateTime(theOpenDateCol);

            int theCloseDateCol = reader.GetOrdinal("CloseDate");
            if (!reader.IsDBNull(theCloseDateCol))
                storageitem.CloseDate = reader.GetDateTime(theCloseDateCol);

            // GetInt16 is used only for DivisionID. The column must be a 16-bit integer for the
            // read to succeed.
            int theDivisionIDCol = reader.GetOrdinal("DivisionID");
            if (!reader.IsDBNull(theDivisionIDCol))
                storageitem.DivisionID = reader.GetInt16(theDivisionIDCol);

            int ItemNameFormatCol = reader.GetOrdinal("ItemNameFormat");

            if (!reader.IsDBNull(ItemNameFormatCol))

                storageitem.ItemNameFormat = reader.GetString(ItemNameFormatCol);

            int TemplateStorageItemIDCol = reader.GetOrdinal("TemplateStorageItemID");
            // The extra parentheses change nothing. This is the same not-NULL test as the others.
            if ((!(reader.IsDBNull(TemplateStorageItemIDCol))))
                storageitem.TemplateStorageItemID = reader.GetInt32(TemplateStorageItemIDCol);

            // Read with GetInt64, the only 64-bit read here. The column and the property must both
            // carry a long.
            int StorageShippingIDCol = reader.GetOrdinal("StorageShippingID");
            if ((!(reader.IsDBNull(StorageShippingIDCol))))
                storageitem.StorageShippingID = reader.GetInt64(StorageShippingIDCol);
            
            // A row whose columns are all NULL still yields a StorageItem with no property
            // assigned from the row.
            return storageitem;
        }
    }
}
