/*
 * Builds a SubItems entity from one row returned by the batch XML procedure. It reads the eleven
 * ordinary SubItems columns plus ActionRequired, twelve in all. Each column is located by name and
 * copied only when it is not DBNull, so missing values keep the entity's initial state. Because
 * the reader is never advanced here, the caller positions it on each row and calls Construct once
 * per row. The result is one entity per returned row, each tagged with its ActionRequired text.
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
    internal class ProcessManySubItemsXMLFactory : IDomainObjectFactory<SubItems>
    {
        #region Methods

        /// <summary>
        /// Creates a new SubItems business entity from the specified IDataReader.
        /// </summary>
        /// <param name="reader">The IDataReader containing the data to be mapped into a SubItems business entity.</param>
        public SubItems Construct(IDataReader reader)
        {
            // A separate entity per row, so entities from one batch never share state.
            SubItems subItems = new SubItems();

            // Name lookup makes the mapping independent of column order; a column absent from the
            // procedure's output makes GetOrdinal fail for the whole row.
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
                // Quantity must come back as a decimal column for GetDecimal to succeed.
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

            // ActionRequired is the one column that only this reader maps. It is read as a string
            // and left unset when the row holds NULL.
            int actionRequiredOrdinal = reader.GetOrdinal("ActionRequired");
            if (!reader.IsDBNull(actionRequiredOrdinal))
            {
                subItems.ActionRequired = reader.GetString(actionRequiredOrdinal);
            }

            // Callers read ActionRequired on each returned entity to see what the batch reported
            // for that row.
            return subItems;
        }

        #endregion
    }
}
