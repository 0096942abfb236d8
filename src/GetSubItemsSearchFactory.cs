/*
 * Maps one row of the search result into a SubItems entity. It reads the same eleven columns as
 * the other SubItems readers plus RCount, twelve in all. Every column is fetched by name, and its
 * value is copied only when it is not DBNull, so NULL columns leave the entity's initial values in
 * place. The reader must already sit on a row. Construct reads only that row, so the paged search
 * result is walked by whoever calls this once per row.
 */
using System;
using System.Data;
using BraveNor.LIMS.DAL.BusinessEntities;

namespace BraveNor.LIMS.DAL.DataAccess
{
    /// <summary>
    /// This IDomainObjectFactory implementation creates SubItems business entities from data contained
    /// within an IDataReader.
    /// </summary>
    internal class GetSubItemsSearchFactory : IDomainObjectFactory<SubItems>
    {
        #region Methods

        /// <summary>
        /// Creates a new SubItems business entity from the specified IDataReader.
        /// </summary>
        /// <param name="reader">The IDataReader containing the data to be mapped into a SubItems business entity.</param>
        public SubItems Construct(IDataReader reader)
        {
            // Each row yields its own entity, so RCount is stored on every returned item rather
            // than once for the whole list.
            SubItems subItems = new SubItems();

            // RCount comes first, but order does not matter: every column is located by name, and
            // a result without an RCount column makes GetOrdinal fail.
            int rCountOrdinal = reader.GetOrdinal("RCount");
            if (!reader.IsDBNull(rCountOrdinal))
            {
                // RCount is read as a 32-bit integer; a NULL value leaves the property unset on
                // that entity.
                subItems.RCount = reader.GetInt32(rCountOrdinal);
            }

            int subItemsIDOrdinal = reader.GetOrdinal("SubItemsID");
            if (!reader.IsDBNull(subItemsIDOrdinal))
            {
                subItems.SubItemsID = reader.GetInt32(subItemsIDOrdinal);
            }

            int inventoryIDOrdinal = reader.GetOrdinal("InventoryID");
            if (!reader.IsDBNull(inventoryIDOrdinal))
            {
                subItems.InventoryID = reader.GetInt32(inventoryIDOrdinal);
            }

            int itemIDOrdinal = reader.GetOrdinal("ItemID");
            if (!reader.IsDBNull(itemIDOrdinal))
            {
                subItems.ItemID = reader.GetInt32(itemIDOrdinal);
            }

            int createdOnOrdinal = reader.GetOrdinal("CreatedOn");
            if (!reader.IsDBNull(createdOnOrdinal))
            {
                subItems.CreatedOn = reader.GetDateTime(createdOnOrdinal);
            }

            int createdByOrdinal = reader.GetOrdinal("CreatedBy");
            if (!reader.IsDBNull(createdByOrdinal))
            {
                subItems.CreatedBy = reader.GetString(createdByOrdinal);
            }

            int lastUpdatedOnOrdinal = reader.GetOrdinal("LastUpdatedOn");
            if (!reader.IsDBNull(lastUpdatedOnOrdinal))
            {
                subItems.LastUpdatedOn = reader.GetDateTime(lastUpdatedOnOrdinal);
            }

            int lastUpdatedByOrdinal = reader.GetOrdinal("LastUpdatedBy");
            if (!reader.IsDBNull(lastUpdatedByOrdinal))
            {
                subItems.LastUpdatedBy = reader.GetString(lastUpdatedByOrdinal);
            }

            int quantityOrdinal = reader.GetOrdinal("Quantity");
            if (!reader.IsDBNull(quantityOrdinal))
            {
                // Decimal columns must arrive as decimal; the typed getter does not convert from
                // other numeric types.
                subItems.Quantity = reader.GetDecimal(quantityOrdinal);
            }

            int unitIDOrdinal = reader.GetOrdinal("UnitID");
            if (!reader.IsDBNull(unitIDOrdinal))
            {
                subItems.UnitID = reader.GetInt32(unitIDOrdinal);
            }

            int activeOrdinal = reader.GetOrdinal("Active");
            if (!reader.IsDBNull(activeOrdinal))
            {
                subItems.Active = reader.GetBoolean(activeOrdinal);
            }

            int flagsOrdinal = reader.GetOrdinal("Flags");
            if (!reader.IsDBNull(flagsOrdinal))
            {
                subItems.Flags = reader.GetInt32(flagsOrdinal);
            }

            // The entity carries the search row's data only; properties without a column here keep
            // their initial values.
            return subItems;
        }

        #endregion
    }
}
