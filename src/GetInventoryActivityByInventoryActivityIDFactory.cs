/*
 * Maps one row of an IDataReader onto a new InventoryActivity for the lookup by
 * InventoryActivityID, and the repository passes an instance of it to FindOne together with the
 * matching selection factory. Construct reads nineteen named columns in a fixed sequence. Each
 * column is first resolved to an ordinal and then copied only when it is not DB null, so a null
 * column leaves that property as the freshly created object holds it. The reader must already be
 * positioned on a row, and the result set must contain every column name read here.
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
    internal sealed class GetInventoryActivityByInventoryActivityIDFactory : IDomainObjectFactory<InventoryActivity>
    {
        #region IDomainObjectFactory<InventoryActivity> Members

        /// <summary>
        /// Builds the object without advancing the reader, so the caller decides how many rows this
        /// runs for. GetOrdinal throws when a column name is absent, so renaming one column in the
        /// stored procedure's result set breaks every call, not just the affected property.
        /// </summary>
        public InventoryActivity Construct(IDataReader reader)
        {
            InventoryActivity internInventoryActivityObj = new InventoryActivity();
            // Looking the ordinal up by name makes the mapping independent of column order in the
            // procedure's result set; the same variable is reused for every column below.
            int ordinal = reader.GetOrdinal("InventoryActivityID");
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
                // Each typed getter has to match the column's database type: GetDateTime for the
                // date columns, GetDecimal for Quantity and Cost, GetBoolean for Active. A
                // mismatch throws rather than converting.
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
                internInventoryActivityObj.Active = reader.GetBoolean(ordinal);
            }
            ordinal = reader.GetOrdinal("Flags");
            if (!reader.IsDBNull(ordinal))
            {
                internInventoryActivityObj.Flags = reader.GetInt32(ordinal);
            }

            // Returned with no check that InventoryActivityID was present, so a row with a null ID
            // yields an object whose ID keeps its initial value.
            return internInventoryActivityObj;
        }

        #endregion
    }
}
