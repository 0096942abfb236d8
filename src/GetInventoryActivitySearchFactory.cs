/*
 * Maps one row of the search procedure's result set onto a new InventoryActivity. The repository's
 * search method pairs it with GetInventoryActivitySearchSelectionFactory. Column handling is the
 * same as in the single-record factory, with one addition: an RCount column is read first and
 * stored on each object. The result rows must therefore carry that column as well as the nineteen
 * entity columns. Null columns are skipped, which leaves each such property as the new object
 * holds it.
 */
using System;
using System.Data;
using System.Text;
using BraveNor.LIMS.DAL.BusinessEntities;

namespace BraveNor.LIMS.DAL.DataAccess
{
    /// <summary>
    /// This constructs a InventoryActivity object based on a row in a database
    /// </summary>
    internal class GetInventoryActivitySearchFactory : IDomainObjectFactory<InventoryActivity>
    {
        #region IDomainObjectFactory<InventoryActivity> Members

        /// <summary>
        /// Called once per row. Because RCount is stored per object, an empty result set leaves no
        /// RCount value to read anywhere.
        /// </summary>
        public InventoryActivity Construct(IDataReader reader)
        {
            InventoryActivity internInventoryActivityObj = new InventoryActivity();

            // GetOrdinal throws if the result set has no RCount column, so this factory cannot
            // read results that return only the entity columns, such as the single-record lookup.
            int ordinal = reader.GetOrdinal("RCount");
            if (!reader.IsDBNull(ordinal))
            {
                internInventoryActivityObj.RCount = reader.GetInt32(ordinal);
            }
            ordinal = reader.GetOrdinal("InventoryActivityID");
            if (!reader.IsDBNull(ordinal))
            {
                internInventoryActivityObj.InventoryActivityID = reader.GetInt32(ordinal);
            }
            ordinal = reader.GetOrdinal("InventoryID");
            if (!reader.IsDBNull(ordinal))
            {
                internInventoryActivityObj.InventoryID = reader.GetInt32(ordinal);
            }
            ordinal = reader.GetOrdinal("TransactionON");
            if (!reader.IsDBNull(ordinal))
            {
                internInventoryActivityObj.TransactionON = reader.GetDateTime(ordinal);
            }
            ordinal = reader.GetOrdinal("TransactionBy");
            if (!reader.IsDBNull(ordinal))
            {
                internInventoryActivityObj.TransactionBy = reader.GetString(ordinal);
            }
            ordinal = reader.GetOrdinal("Type");
            if (!reader.IsDBNull(ordinal))
            {
                internInventoryActivityObj.Type = reader.GetString(ordinal);
            }
            ordinal = reader.GetOrdinal("Quantity");
            if (!reader.IsDBNull(ordinal))
            {
                // Quantity and Cost are read with GetDecimal, so the search procedure must return
                // them as decimal types; an integer or float column would throw here instead of
                // converting.
                internInventoryActivityObj.Quantity = reader.GetDecimal(ordinal);
            }
            ordinal = reader.GetOrdinal("Cost");
            if (!reader.IsDBNull(ordinal))
            {
                internInventoryActivityObj.Cost = reader.GetDecimal(ordinal);
            }
            ordinal = reader.GetOrdinal("Comment");
            if (!reader.IsDBNull(ordinal))
            {
                internInventoryActivityObj.Comment = reader.GetString(ordinal);
            }
            ordinal = reader.GetOrdinal("PONumber");
            if (!reader.IsDBNull(ordinal))
            {
                internInventoryActivityObj.PONumber = reader.GetString(ordinal);
            }
            ordinal = reader.GetOrdinal("ReceivedOn");
            if (!reader.IsDBNull(ordinal))
            {
                internInventoryActivityObj.ReceivedOn = reader.GetDateTime(ordinal);
            }
            ordinal = reader.GetOrdinal("ReceivedBy");
            if (!reader.IsDBNull(ordinal))
            {
                internInventoryActivityObj.ReceivedBy = reader.GetString(ordinal);
            }
            ordinal = reader.GetOrdinal("InvoiceNumber");
            if (!reader.IsDBNull(ordinal))
            {
                internInventoryActivityObj.InvoiceNumber = reader.GetString(ordinal);
            }
            ordinal = reader.GetOrdinal("OrderID");
            if (!reader.IsDBNull(ordinal))
            {
                internInventoryActivityObj.OrderID = reader.GetInt32(ordinal);
            }
            ordinal = reader.GetOrdinal("CreatedOn");
            if (!reader.IsDBNull(ordinal))
            {
                internInventoryActivityObj.CreatedOn = reader.GetDateTime(ordinal);
            }
            ordinal = reader.GetOrdinal("CreatedBy");
            if (!reader.IsDBNull(ordinal))
            {
                internInventoryActivityObj.CreatedBy = reader.GetString(ordinal);
            }
            ordinal = reader.GetOrdinal("LastUpdatedOn");
            if (!reader.IsDBNull(ordinal))
            {
                internInventoryActivityObj.LastUpdatedOn = reader.GetDateTime(ordinal);
            }
            ordinal = reader.GetOrdinal("LastUpdatedBy");
            if (!reader.IsDBNull(ordinal))
            {
                internInventoryActivityObj.LastUpdatedBy = reader.GetString(ordinal);
            }
            ordinal = reader.GetOrdinal("Active");
            if (!reader.IsDBNull(ordinal))
            {
                // GetBoolean expects Active to come back as a boolean-typed column.
                internInventoryActivityObj.Active = reader.GetBoolean(ordinal);
            }
            ordinal = reader.GetOrdinal("Flags");
            if (!reader.IsDBNull(ordinal))
            {
                internInventoryActivityObj.Flags = reader.GetInt32(ordinal);
            }

            // Nothing here checks that InventoryActivityID was non-null before the object is
            // returned.
            return internInventoryActivityObj;
        }

        #endregion
    }
}
