/*
 * Builds an OrderItem from each row returned by the ProcessManyOrderItemXML procedure. Construct
 * reads only the current row, so the caller advances the reader and calls it once per row. Each of
 * the twenty-one columns is located by name and read with the getter for its stored type. A column
 * holding a database null is skipped, leaving that property as new OrderItem() set it. The
 * procedure must therefore return every name read here.
 */
namespace BraveNor.LIMS.DAL.DataAccess
{
	using System;
	using System.Data;
	using BraveNor.LIMS.DAL.BusinessEntities;

	/// <summary>
	/// Builds OrderItem instances from the results of processing many order items as XML.
	/// </summary>
	internal class ProcessManyOrderItemXMLFactory : IDomainObjectFactory<OrderItem>
	{
		#region IDomainFactory<OrderItem> Members

		/// <summary>
		/// Construct the OrderItem object instance from data in database. 
		/// </summary>
		/// <returns>Instance of OrderItem.</returns>
		/// <param name="reader">System IDataReader instance.</param>
		public OrderItem Construct(IDataReader reader)
		{
			// A new OrderItem for every row. Its constructed values are the fallback for null
			// columns.
			OrderItem orderItem = new OrderItem();

			// Lookup by name makes the column order irrelevant, but a column name absent from the
			// result makes GetOrdinal fail before any value is read.
			int OrderItemIDIndex = reader.GetOrdinal("OrderItemID");
			if (!reader.IsDBNull(OrderItemIDIndex))
			{
				orderItem.OrderItemID = reader.GetInt32(OrderItemIDIndex);
			}

			int ItemIDIndex = reader.GetOrdinal("ItemID");
			if (!reader.IsDBNull(ItemIDIndex))
			{
				orderItem.ItemID = reader.GetInt32(ItemIDIndex);
			}

			int CreatedOnIndex = reader.GetOrdinal("CreatedOn");
			if (!reader.IsDBNull(CreatedOnIndex))
			{
				// Date columns are checked with IsDBNull first, because GetDateTime cannot return
				// a database null.
				orderItem.CreatedOn = reader.GetDateTime(CreatedOnIndex);
			}

			int CreatedByIndex = reader.GetOrdinal("CreatedBy");
			if (!reader.IsDBNull(CreatedByIndex))
			{
				orderItem.CreatedBy = reader.GetString(CreatedByIndex);
			}

			int LastUpdatedOnIndex = reader.GetOrdinal("LastUpdatedOn");
			if (!reader.IsDBNull(LastUpdatedOnIndex))
			{
				orderItem.LastUpdatedOn = reader.GetDateTime(LastUpdatedOnIndex);
			}

			int LastUpdatedByIndex = reader.GetOrdinal("LastUpdatedBy");
			if (!reader.IsDBNull(LastUpdatedByIndex))
			{
				orderItem.LastUpdatedBy = reader.GetString(LastUpdatedByIndex);
			}

            int InvoiceNumberIndex = reader.GetOrdinal("InvoiceNumber");
			if (!reader.IsDBNull(InvoiceNumberIndex))
			{
				orderItem.InvoiceNumber = reader.GetString(InvoiceNumberIndex);
			}

			int SalesTaxIndex = reader.GetOrdinal("SalesTax");
			if (!reader.IsDBNull(SalesTaxIndex))
			{
				// SalesTax, ItemCost and ActualCost are read with GetDecimal, so these columns
				// must come back as decimal values.
				orderItem.SalesTax = reader.GetDecimal(SalesTaxIndex);
			}

			int ItemCostIndex = reader.GetOrdinal("ItemCost");
			if (!reader.IsDBNull(ItemCostIndex))
			{
				orderItem.ItemCost = reader.GetDecimal(ItemCostIndex);
			}

			int ActualCostIndex = reader.GetOrdinal("ActualCost");
			if (!reader.IsDBNull(ActualCostIndex))
			{
				orderItem.ActualCost = reader.GetDecimal(ActualCostIndex);
			}

			int ReceivedQtyIndex = reader.GetOrdinal("ReceivedQty");
			if (!reader.IsDBNull(ReceivedQtyIndex))
			{
				// ReceivedQty and OrderQty are both read as 32-bit integers. Example: an OrderQty
				// of 10 with a null ReceivedQty sets OrderQty to 10 and leaves ReceivedQty as
				// constructed.
				orderItem.ReceivedQty = reader.GetInt32(ReceivedQtyIndex);
			}

			int ReceivedOnIndex = reader.GetOrdinal("ReceivedOn");
			if (!reader.IsDBNull(ReceivedOnIndex))
			{
				orderItem.ReceivedOn = reader.GetDateTime(ReceivedOnIndex);
			}

			int ReceivedByIndex = reader.GetOrdinal("ReceivedBy");
			if (!reader.IsDBNull(ReceivedByIndex))
			{
				orderItem.ReceivedBy = reader.GetString(ReceivedByIndex);
			}

			int OrderQtyIndex = reader.GetOrdinal("OrderQty");
			if (!reader.IsDBNull(OrderQtyIndex))
			{
				orderItem.OrderQty = reader.GetInt32(OrderQtyIndex);
			}

			int StatusIndex = reader.GetOrdinal("Status");
			if (!reader.IsDBNull(StatusIndex))
			{
				orderItem.Status = reader.GetString(StatusIndex);
			}

			int PartNumberIndex = reader.GetOrdinal("PartNumber");
			if (!reader.IsDBNull(PartNumberIndex))
			{
				orderItem.PartNumber = reader.GetString(PartNumberIndex);
			}

			int LotNumberIndex = reader.GetOrdinal("LotNumber");
			if (!reader.IsDBNull(LotNumberIndex))
			{
				orderItem.LotNumber = reader.GetString(LotNumberIndex);
			}

			int SerialNumberIndex = reader.GetOrdinal("SerialNumber");
			if (!reader.IsDBNull(SerialNumberIndex))
			{
				orderItem.SerialNumber = reader.GetString(SerialNumberIndex);
			}

			int ExpirationDateIndex = reader.GetOrdinal("ExpirationDate");
			if (!reader.IsDBNull(ExpirationDateIndex))
			{
				// A null ExpirationDate leaves the property untouched rather than writing a date.
				orderItem.ExpirationDate = reader.GetDateTime(ExpirationDateIndex);
			}

			int InventoryIDIndex = reader.GetOrdinal("InventoryID");
			if (!reader.IsDBNull(InventoryIDIndex))
			{
				orderItem.InventoryID = reader.GetInt32(InventoryIDIndex);
			}

			int ActiveIndex = reader.GetOrdinal("Active");
			if (!reader.IsDBNull(ActiveIndex))
			{
				// Active is read as a boolean only when the column is not null.
				orderItem.Active = reader.GetBoolean(ActiveIndex);
			}

			int FlagsIndex = reader.GetOrdinal("Flags");
			if (!reader.IsDBNull(FlagsIndex))
			{
				orderItem.Flags = reader.GetInt32(FlagsIndex);
			}

			int OrderIDIndex = reader.GetOrdinal("OrderID");
			if (!reader.IsDBNull(OrderIDIndex))
			{
				// OrderID is read here along with the item's own OrderItemID, so each item from
				// the result also carries its order's key.
				orderItem.OrderID = reader.GetInt32(OrderIDIndex);
			}

			int ActionRequiredIndex = reader.GetOrdinal("ActionRequired");
			if (!reader.IsDBNull(ActionRequiredIndex))
			{
				// ActionRequired is read as a string, the last of the twenty-one columns.
				orderItem.ActionRequired = reader.GetString(ActionRequiredIndex);
			}

			// The OrderItem is returned even when every column was null, holding only its
			// constructed values.
			return orderItem;
		}
		#endregion
	}
}
