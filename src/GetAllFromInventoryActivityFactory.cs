/*
 * Turns one row of an inventory-activity result set into an InventoryActivity entity, one column
 * at a time. Construct looks up every column by name and skips it when the row holds DBNull;
 * otherwise it copies the value through the reader getter for that property's type. It reads only
 * the current row and never advances the reader, so the caller must call Read first and then call
 * Construct once per row. Nothing is kept between calls, so one instance can serve every row.
 */
using BraveNor.LIMS.DAL.BusinessEntities;
using BraveNor.LIMS.DAL.DataAccess.Generic;
using System;
using System.Data;
using System.Data.Common;
using System.Text;
using Microsoft.Practices.EnterpriseLibrary.Data;

namespace BraveNor.LIMS.DAL.DataAccess
{
    /// <summary>
    /// Holds no fields, so each Construct call depends only on the reader passed in.
    /// </summary>
    internal class GetAllFromInventoryActivityFactory: IDomainObjectFactory<InventoryActivity>
    {
        #region IDomainObjectFactory<InventoryActivity> Members

        /// <summary>
        /// Builds a new entity on each call. If a named column is missing from the result set,
        /// GetOrdinal throws IndexOutOfRangeException, so the query and this list of names must
        /// stay in step.
        /// </summary>
        public InventoryActivity Construct(IDataReader reader)
        {
            // A property whose column is DBNull keeps the value the new entity starts with, so a
            // database null cannot be told apart from that initial value.
            InventoryActivity entity = new InventoryActivity();
        
            // The ordinal is looked up again on every row rather than once per result set. Because
            // it is found by name, the mapping stays correct whatever order the columns arrive in.
            int idxInventoryActivityID = reader.GetOrdinal("InventoryActivityID");
            if (!reader.IsDBNull(idxInventoryActivityID))
                entity.InventoryActivityID = reader.GetInt32(idxInventoryActivityID);

            int idxInventoryID = reader.GetOrdinal("InventoryID");
            if (!reader.IsDBNull(idxInventoryID))
                entity.InventoryID = reader.GetInt32(idxInventoryID);

            int idxTransactionON = reader.GetOrdinal("TransactionON");
            if (!reader.IsDBNull(idxTransactionON))
                entity.TransactionON = reader.GetDateTime(idxTransactionON);

            int idxTransactionBy = reader.GetOrdinal("TransactionBy");
            if (!reader.IsDBNull(idxTransactionBy))
                entity.TransactionBy = reader.GetString(idxTransactionBy);

            int idxType = reader.GetOrdinal("Type");
            if (!reader.IsDBNull(idxType))
                entity.Type = reader.GetString(idxType);

            // Quantity and Cost are read with GetDecimal, which performs no conversion, so the
            // database column must come back as a decimal type or the typed getter throws.
            int idxQuantity = reader.GetOrdinal("Quantity");
            if (!reader.IsDBNull(idxQuantity))
                entity.Quantity = reader.GetDecimal(idxQuantity);

            int idxCost = reader.GetOrdinal("Cost");
            if (!reader.IsDBNull(idxCost))
                entity.Cost = reader.GetDecimal(idxCost);

            int idxComment = reader.GetOrdinal("Comment");
            if (!reader.IsDBNull(idxComment))
                entity.Comment = reader.GetString(idxComment);

            int idxPONumber = reader.GetOrdinal("PONumber");
            if (!reader.IsDBNull(idxPONumber))
                entity.PONumber = reader.GetString(idxPONumber);

            int idxReceivedOn = reader.GetOrdinal("ReceivedOn");
            if (!reader.IsDBNull(idxReceivedOn))
                entity.ReceivedOn = reader.GetDateTime(idxReceivedOn);

            int idxReceivedBy = reader.GetOrdinal("ReceivedBy");
            if (!reader.IsDBNull(idxReceivedBy))
                entity.ReceivedBy = reader.GetString(idxReceivedBy);

            int idxInvoiceNumber = reader.GetOrdinal("InvoiceNumber");
            if (!reader.IsDBNull(idxInvoiceNumber))
                entity.InvoiceNumber = reader.GetString(idxInvoiceNumber);

            int idxOrderID = reader.GetOrdinal("OrderID");
            if (!reader.IsDBNull(idxOrderID))
                entity.OrderID = reader.GetInt32(idxOrderID);

            int idxCreatedOn = reader.GetOrdinal("CreatedOn");
            if (!reader.IsDBNull(idxCreatedOn))
                entity.CreatedOn = reader.GetDateTime(idxCreatedOn);

            int idxCreatedBy = reader.GetOrdinal("CreatedBy");
            if (!reader.IsDBNull(idxCreatedBy))
                entity.CreatedBy = reader.GetString(idxCreatedBy);

            int idxLastUpdatedOn = reader.GetOrdinal("LastUpdatedOn");
            if (!reader.IsDBNull(idxLastUpdatedOn))
                entity.LastUpdatedOn = reader.GetDateTime(idxLastUpdatedOn);

            int idxLastUpdatedBy = reader.GetOrdinal("LastUpdatedBy");
            if (!reader.IsDBNull(idxLastUpdatedBy))
                entity.LastUpdatedBy = reader.GetString(idxLastUpdatedBy);

            // Active is read as a Boolean and Flags as an Int32; as with every other column, a
            // DBNull leaves the property untouched.
            int idxActive = reader.GetOrdinal("Active");
            if (!reader.IsDBNull(idxActive))
                entity.Active = reader.GetBoolean(idxActive);

            int idxFlags = reader.GetOrdinal("Flags");
            if (!reader.IsDBNull(idxFlags))
                entity.Flags = reader.GetInt32(idxFlags);

            // The entity is returned only after every column lookup has succeeded, so a failed
            // lookup never hands back a half-filled object.
            return entity;
        }

        #endregion
    }
}
