/*
 * Turns the row the reader is currently on into a new SubItems entity by reading eleven columns by
 * name. For each column it looks up the ordinal, checks for DBNull, and only then calls the typed
 * getter. A NULL column therefore leaves the matching property at the value a new SubItems starts
 * with. Construct reads one row and never advances the reader, so the caller must position it and
 * drive any loop over the rows.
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
    internal class GetAllFromSubItemsFactory : IDomainObjectFactory<SubItems>
    {
        #region Methods

        /// <summary>
        /// Creates a new SubItems business entity from the specified IDataReader.
        /// </summary>
        /// <param name="reader">The IDataReader containing the data to be mapped into a SubItems business entity.</param>
        public SubItems Construct(IDataReader reader)
        {
            // A fresh entity is built on every call, so nothing carries over from one row to the
            // next.
            SubItems subItems = new SubItems();

            // Looking columns up by name means the order of columns in the procedure's result does
            // not matter. If a named column is missing, GetOrdinal fails instead of skipping that
            // field.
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
                // The typed getters must match the column types the procedure returns; changing a
                // column's SQL type means changing the getter here as well.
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
                // When the Active column is NULL the assignment is skipped, so Active keeps its
                // initial value rather than taking one from the row.
                subItems.Active = reader.GetBoolean(activeOrdinal);
            }

            int flagsOrdinal = reader.GetOrdinal("Flags");
            if (!reader.IsDBNull(flagsOrdinal))
            {
                subItems.Flags = reader.GetInt32(flagsOrdinal);
            }

            // Only the columns read above are filled; any other property of SubItems stays at its
            // initial value.
            return subItems;
        }

        #endregion
    }
}
