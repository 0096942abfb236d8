/*
 * Sends inventory activity data as one XML string to the ProcessManyInventoryActivityXML stored
 * procedure and turns each returned row into an InventoryActivity. The selection factory builds
 * the command with a single XML parameter. Construct maps the result columns by name, including
 * ActionRequired, which the update factory does not send. The mapper accepts only that XML
 * parameter.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Data.Common;
using Microsoft.Practices.EnterpriseLibrary.Data;
using BraveNor.LIMS.DAL.BusinessEntities;
using BraveNor.LIMS.DAL.DataAccess;
using BraveNor.LIMS.DAL.DataAccess.Generic;
namespace BraveNor.LIMS.DAL.DataAccess
{
 internal class ProcessManyInventoryActivityXMLFactory : IDomainObjectFactory<InventoryActivity>
    {
        #region IDomainObjectFactory Members

        /// <summary>
        /// Reads the row the reader is already on. Every column from InventoryActivityID through
        /// ActionRequired must be present in the result, even when NULL, because GetOrdinal is
        /// called for each column before its null test.
        /// </summary>
        public InventoryActivity Construct(IDataReader reader)
        {
			InventoryActivity inventoryActivity = new InventoryActivity();
            // InventoryActivityID is read with GetInt32, matching the DbType.Int32 that the update
            // factory uses for the same field.
            int indexInventoryActivityID = reader.GetOrdinal("InventoryActivityID");
            if(!reader.IsDBNull(indexInventoryActivityID))
                inventoryActivity.InventoryActivityID = reader.GetInt32(indexInventoryActivityID);
            int indexInventoryID = reader.GetOrdinal("InventoryID");
            if(!reader.IsDBNull(indexInventoryID))
                inventoryActivity.InventoryID = reader.GetInt32(indexInventoryID);
            int indexTransactionON = reader.GetOrdinal("TransactionON");
            if(!reader.IsDBNull(indexTransactionON))
                inventoryActivity.TransactionON = reader.GetDateTime(indexTransactionON);
            int indexTransactionBy = reader.GetOrdinal("TransactionBy");
            if(!reader.IsDBNull(indexTransactionBy))
                inventoryActivity.TransactionBy = reader.GetString(indexTransactionBy);
            int indexType = reader.GetOrdinal("Type");
            if(!reader.IsDBNull(indexType))
                inventoryActivity.Type = reader.GetString(indexType);
            int indexQuantity = reader.GetOrdinal("Quantity");
            if(!reader.IsDBNull(indexQuantity))
                inventoryActivity.Quantity = reader.GetDecimal(indexQuantity);
            int indexCost = reader.GetOrdinal("Cost");
            if(!reader.IsDBNull(indexCost))
                inventoryActivity.Cost = reader.GetDecimal(indexCost);
            int indexComment = reader.GetOrdinal("Comment");
            if(!reader.IsDBNull(indexComment))
                inventoryActivity.Comment = reader.GetString(indexComment);
            int indexPONumber = reader.GetOrdinal("PONumber");
            if(!reader.IsDBNull(indexPONumber))
                inventoryActivity.PONumber = reader.GetString(indexPONumber);
            int indexReceivedOn = reader.GetOrdinal("ReceivedOn");
            if(!reader.IsDBNull(indexReceivedOn))
                inventoryActivity.ReceivedOn = reader.GetDateTime(indexReceivedOn);
            int indexReceivedBy = reader.GetOrdinal("ReceivedBy");
            if(!reader.IsDBNull(indexReceivedBy))
                inventoryActivity.ReceivedBy = reader.GetString(indexReceivedBy);
            int indexInvoiceNumber = reader.GetOrdinal("InvoiceNumber");
            if(!reader.IsDBNull(indexInvoiceNumber))
                inventoryActivity.InvoiceNumber = reader.GetString(indexInvoiceNumber);
            int indexOrderID = reader.GetOrdinal("OrderID");
            if(!reader.IsDBNull(indexOrderID))
                inventoryActivity.OrderID = reader.GetInt32(indexOrderID);
            int indexCreatedOn = reader.GetOrdinal("CreatedOn");
            if(!reader.IsDBNull(indexCreatedOn))
                inventoryActivity.CreatedOn = reader.GetDateTime(indexCreatedOn);
            int indexCreatedBy = reader.GetOrdinal("CreatedBy");
            if(!reader.IsDBNull(indexCreatedBy))
                inventoryActivity.CreatedBy = reader.GetString(indexCreatedBy);
            int indexLastUpdatedOn = reader.GetOrdinal("LastUpdatedOn");
            if(!reader.IsDBNull(indexLastUpdatedOn))
                inventoryActivity.LastUpdatedOn = reader.GetDateTime(indexLastUpdatedOn);
            int indexLastUpdatedBy = reader.GetOrdinal("LastUpdatedBy");
            if(!reader.IsDBNull(indexLastUpdatedBy))
                inventoryActivity.LastUpdatedBy = reader.GetString(indexLastUpdatedBy);
            // Active is read with GetBoolean, so the column must hold a boolean-compatible type. A
            // NULL leaves Active at the entity's initial value.
            int indexActive = reader.GetOrdinal("Active");
            if(!reader.IsDBNull(indexActive))
                inventoryActivity.Active = reader.GetBoolean(indexActive);
            int indexFlags = reader.GetOrdinal("Flags");
            if(!reader.IsDBNull(indexFlags))
                inventoryActivity.Flags = reader.GetInt32(indexFlags);
            // ActionRequired comes back from this procedure but has no parameter in the update
            // command, so it only flows from the database into the entity.
            int indexActionRequired = reader.GetOrdinal("ActionRequired");
            if(!reader.IsDBNull(indexActionRequired))
                inventoryActivity.ActionRequired = reader.GetString(indexActionRequired);

            return inventoryActivity;
        }

        #endregion
    }

 internal sealed class ProcessManyInventoryActivityXMLSelectionFactory : ISelectionFactory<string>, IDbToBusinessEntityNameMapper
    {
        public ProcessManyInventoryActivityXMLSelectionFactory()
        {

        }

        /// <summary>
        /// The XML text is passed unchanged in a DbType.String parameter. Nothing here parses or
        /// validates it, so its structure is agreed only between the caller and the stored
        /// procedure.
        /// </summary>
        public DbCommand ConstructSelectCommand(Database db, string itemXML)
        {
            DbCommand dbC = db.GetStoredProcCommand("ProcessManyInventoryActivityXML");
            db.AddInParameter(dbC, "XML", System.Data.DbType.String, itemXML);
            return dbC;
        }

        /// <summary>
        /// Unlike the other mappers, this one builds the exception with the one-argument
        /// constructor, so dbParameter becomes the message text rather than the parameter name.
        /// </summary>
        public string MapDbParameterToBusinessEntityProperty(string dbParameter)
        {
            if (dbParameter == "XML")
            {
                return "XML";
            }
            else
            {
                throw new ArgumentException(dbParameter);
            }
        }
    }
}
