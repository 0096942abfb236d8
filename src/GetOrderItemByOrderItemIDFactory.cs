/*
 * Maps the current row of the single-order-item lookup to an OrderItem. It reads the same 23
 * columns, with the same types, as the all-items factory, and assigns a property only when its
 * column is not NULL, leaving NULL columns at the new object's defaults. No code is shared between
 * the two factories, so a column change in the lookup procedure's result has to be made here
 * separately.
 */
using System;
using System.Data;
using BraveNor.LIMS.DAL.BusinessEntities;
using BraveNor.LIMS.DAL.DataAccess.Generic;

namespace BraveNor.LIMS.DAL.DataAccess
{
	/// <summary>
	/// GetOrderItemByOrderItemID Factory implementation.
	/// </summary>
	internal sealed class GetOrderItemByOrderItemIDFactory : IDomainObjectFactory<OrderItem>
	{
		#region Methods

		/// <summary>
		/// Expects the reader to be on a row already; it reads that row and returns, leaving
		/// movement of the reader to its caller.
		/// </summary>
		public OrderItem Construct(IDataReader reader)
		{
			OrderItem orderItem = new OrderItem();
            // GetOrdinal resolves each name on each call, so a result set missing any of these
            // names makes the lookup fail rather than return a partial object.
            int orderItemIDField = reader.GetOrdinal("OrderItemID");
			if(!reader.IsDBNull(orderItemIDField)) orderItem.OrderItemID = reader.GetInt32(orderItemIDField);
            int itemIDField = reader.GetOrdinal("ItemID");
			if(!reader.IsDBNull(itemIDField)) orderItem.ItemID = reader.GetInt32(itemIDField);
            int createdOnField = reader.GetOrdinal("CreatedOn");
			// Dates come through GetDateTime, and a NULL CreatedOn is skipped, so the property
			// keeps whatever an unset OrderItem holds.
			if(!reader.IsDBNull(createdOnField)) orderItem.CreatedOn = reader.GetDateTime(createdOnField);
            int createdByField = reader.GetOrdinal("CreatedBy");
			if(!reader.IsDBNull(createdByField)) orderItem.CreatedBy = reader.GetString(createdByField);
            int lastUpdatedOnField = reader.GetOrdinal("LastUpdatedOn");
			if(!reader.IsDBNull(lastUpdatedOnField)) orderItem.LastUpdatedOn = reader.GetDateTime(lastUpdatedOnField);
            int lastUpdatedByField = reader.GetOrdinal("LastUpdatedBy");
			if(!reader.IsDBNull(lastUpdatedByField)) orderItem.LastUpdatedBy = reader.GetString(lastUpdatedByField);
            int invoiceNumberField = reader.GetOrdinal("InvoiceNumber");
			if(!reader.IsDBNull(invoiceNumberField)) orderItem.InvoiceNumber = reader.GetString(invoiceNumberField);
            int salesTaxField = reader.GetOrdinal("SalesTax");
			if(!reader.IsDBNull(salesTaxField)) orderItem.SalesTax = reader.GetDecimal(salesTaxField);
            int itemCostField = reader.GetOrdinal("ItemCost");
			if(!reader.IsDBNull(itemCostField)) orderItem.ItemCost = reader.GetDecimal(itemCostField);
            int actualCostField = reader.GetOrdinal("ActualCost");
			if(!reader.IsDBNull(actualCostField)) orderItem.ActualCost = reader.GetDecimal(actualCostField);
            int receivedQtyField = reader.GetOrdinal("ReceivedQty");
			// Quantities are stored exactly as read: for example ReceivedQty 5 against OrderQty
			// 10, with no check between the two here.
			if(!reader.IsDBNull(receivedQtyField)) orderItem.ReceivedQty = reader.GetInt32(receivedQtyField);
            int receivedOnField = reader.GetOrdinal("ReceivedOn");
			if(!reader.IsDBNull(receivedOnField)) orderItem.ReceivedOn = reader.GetDateTime(receivedOnField);
            int receivedByField = reader.GetOrdinal("ReceivedBy");
			if(!reader.IsDBNull(receivedByField)) orderItem.ReceivedBy = reader.GetString(receivedByField);
            int orderQtyField = reader.GetOrdinal("OrderQty");
			if(!reader.IsDBNull(orderQtyField)) orderItem.OrderQty = reader.GetInt32(orderQtyField);
            int statusField = reader.GetOrdinal("Status");
			if(!reader.IsDBNull(statusField)) orderItem.Status = reader.GetString(statusField);
            int partNumberField = reader.GetOrdinal("PartNumber");
			if(!reader.IsDBNull(partNumberField)) orderItem.PartNumber = reader.GetString(partNumberField);
            int lotNumberField = reader.GetOrdinal("LotNumber");
			if(!reader.IsDBNull(lotNumberField)) orderItem.LotNumber = reader.GetString(lotNumberField);
            int serialNumberField = reader.GetOrdinal("SerialNumber");
			if(!reader.IsDBNull(serialNumberField)) orderItem.SerialNumber = reader.GetString(serialNumberField);
            int expirationDateField = reader.GetOrdinal("ExpirationDate");
			if(!reader.IsDBNull(expirationDateField)) orderItem.ExpirationDate = reader.GetDateTime(expirationDateField);
            int inventoryIDField = reader.GetOrdinal("InventoryID");
			if(!reader.IsDBNull(inventoryIDField)) orderItem.InventoryID = reader.GetInt32(inventoryIDField);
            int activeField = reader.GetOrdinal("Active");
			// The NULL check matters here too, because reading a NULL Active with GetBoolean would
			// throw instead of yielding false.
			if(!reader.IsDBNull(activeField)) orderItem.Active = reader.GetBoolean(activeField);
            int flagsField = reader.GetOrdinal("Flags");
			if(!reader.IsDBNull(flagsField)) orderItem.Flags = reader.GetInt32(flagsField);
            int orderIDField = reader.GetOrdinal("OrderID");
			if(!reader.IsDBNull(orderIDField)) orderItem.OrderID = reader.GetInt32(orderIDField);
			// Returns a new object for each call, so rows never share an instance.
			return orderItem;
		}

		#endregion // Methods
	}
}
