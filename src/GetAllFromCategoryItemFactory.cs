/*
 * Turns the current row of a data reader into a new CategoryItem, one row per call.
 * CategoryItemRepository.GetAllFromCategoryItem passes it to Find. Construct neither advances nor
 * closes the reader.
 */
using BraveNor.LIMS.DAL.BusinessEntities;
using System.Collections.Generic;
using System.Data;

namespace BraveNor.LIMS.DAL.DataAccess
{
        /// <summary>
        /// This class processes a DataReader object, constructing CategoryItem business entity objects and returns then in a List
        /// of CategoryItem business entity objects.
        /// </summary>
        internal class GetAllFromCategoryItemFactory : IDomainObjectFactory<CategoryItem>
        {
                /// <summary>
                /// Constructs a CategoryItem business entity object from a Data Reader
                /// </summary>
                /// <param name="reader">Data Reader containing CategoryItem business entity</param>
                /// <returns>CategoryItem business entity</returns >
                public CategoryItem Construct(IDataReader reader)
                {
                        CategoryItem items = new CategoryItem();
                        // GetOrdinal throws if a column is missing, so the result set must include
                        // all eight named columns even when their values are NULL.
                        int fieldID = reader.GetOrdinal("CategoryItemID");
                        // A NULL column is skipped, which leaves that property at the value a new
                        // CategoryItem starts with.
                        if (!reader.IsDBNull(fieldID))
                                items.CategoryItemID = reader.GetInt32(fieldID);
                        int fieldCategoryID = reader.GetOrdinal("CategoryID");
                        if (!reader.IsDBNull(fieldCategoryID))
                                items.CategoryID = reader.GetInt32(fieldCategoryID);
                        int fieldBelongTo = reader.GetOrdinal("BelongTo");
                        if (!reader.IsDBNull(fieldBelongTo))
                                items.BelongTo = reader.GetString(fieldBelongTo);
                        int fieldRecordID = reader.GetOrdinal("RecordID");
                        if (!reader.IsDBNull(fieldRecordID))
                                items.RecordID = reader.GetString(fieldRecordID);
                        int fieldCreatedOn = reader.GetOrdinal("CreatedOn");
                        if (!reader.IsDBNull(fieldCreatedOn))
                                items.CreatedOn = reader.GetDateTime(fieldCreatedOn);
                        int fieldCreatedBy = reader.GetOrdinal("CreatedBy");
                        if (!reader.IsDBNull(fieldCreatedBy))
                                items.CreatedBy = reader.GetString(fieldCreatedBy);
                        int fieldLastUpdatedOn = reader.GetOrdinal("LastUpdatedOn");
                        if (!reader.IsDBNull(fieldLastUpdatedOn))
                                items.LastUpdatedOn = reader.GetDateTime(fieldLastUpdatedOn);
                        int fieldLastUpdatedBy = reader.GetOrdinal("LastUpdatedBy");
                        if (!reader.IsDBNull(fieldLastUpdatedBy))
                                items.LastUpdatedBy = reader.GetString(fieldLastUpdatedBy);

                        // A fresh object is returned on every call, and no state is kept between
                        // rows.
                        return items;
                }
        }
}
