/*
 * Turns the current row of an order result set into an Order object. Construct reads only the row
 * the reader already points at, so the caller must advance the reader and call it once per row.
 * Each of the seventeen columns is found by name, checked for a database null, and read with a
 * typed getter. A null column leaves that property as new Order() set it.
 */
namespace BraveNor.LIMS.DAL.DataAccess
{
	using System;
	using System.Data;
	using BraveNor.LIMS.DAL.BusinessEntities;

	/// <summary>
	/// Builds Order instances from the list of all orders.
	/// </summary>
	internal class GetAllFromOrderFactory : IDomainObjectFactory<Order>
	{
		#region IDomainFactory<Order> Members

		/// <summary>
		/// Construct the Order object instance from data in database. 
		/// </summary>
		/// <returns>Instance of Order.</returns>
		/// <param name="reader">System IDataReader instance.</param>
		public Order Construct(IDataReader reader)
		{
			// A new Order is made on every call, so nothing carries over between rows. Its
			// starting property values are what any null column falls back to.
			Order order = new Order();

			// Columns are looked up by name, so their order in the result set does not matter. A
			// name the result set lacks makes GetOrdinal fail, so the procedure must return every
			// column read here.
			int OrderIDIndex = reader.GetOrdinal("OrderID");
			if (!reader.IsDBNull(OrderIDIndex))
			{
				// Example: an OrderID column holding 42 sets order.OrderID to 42, while a null
				// leaves it untouched.
				order.OrderID = reader.GetInt32(OrderIDIndex);
			}

			int DescriptionIndex = reader.GetOrdinal("Description");
			if (!reader.IsDBNull(DescriptionIndex))
			{
				order.Description = reader.GetString(DescriptionIndex);
			}

			int CreatedByIndex = reader.GetOrdinal("CreatedBy");
			if (!reader.IsDBNull(CreatedByIndex))
			{
				order.CreatedBy = reader.GetString(CreatedByIndex);
			}

			int CreatedOnIndex = reader.GetOrdinal("CreatedOn");
			if (!reader.IsDBNull(CreatedOnIndex))
			{
				order.CreatedOn = reader.GetDateTime(CreatedOnIndex);
			}

			int LastUpdatedByIndex = reader.GetOrdinal("LastUpdatedBy");
			if (!reader.IsDBNull(LastUpdatedByIndex))
			{
				order.LastUpdatedBy = reader.GetString(LastUpdatedByIndex);
			}

			int LastUpdatedOnIndex = reader.GetOrdinal("LastUpdatedOn");
			if (!reader.IsDBNull(LastUpdatedOnIndex))
			{
				order.LastUpdatedOn = reader.GetDateTime(LastUpdatedOnIndex);
			}

			int VendorIDIndex = reader.GetOrdinal("VendorID");
			if (!reader.IsDBNull(VendorIDIndex))
			{
				order.VendorID = reader.GetInt32(VendorIDIndex);
			}

			int ApprovedByIndex = reader.GetOrdinal("ApprovedBy");
			if (!reader.IsDBNull(ApprovedByIndex))
			{
				order.ApprovedBy = reader.GetString(ApprovedByIndex);
			}

			int ApprovedOnIndex = reader.GetOrdinal("ApprovedOn");
			if (!reader.IsDBNull(ApprovedOnIndex))
			{
				order.ApprovedOn = reader.GetDateTime(ApprovedOnIndex);
			}

			int DivisionIDIndex = reader.GetOrdinal("DivisionID");
			if (!reader.IsDBNull(DivisionIDIndex))
			{
				// GetInt16 reads the value as a 16-bit integer, unlike OrderID, VendorID, Flags
				// and LocationID, which are read as 32-bit.
				order.DivisionID = reader.GetInt16(DivisionIDIndex);
			}

			int StatusIndex = reader.GetOrdinal("Status");
			if (!reader.IsDBNull(StatusIndex))
			{
				order.Status = reader.GetString(StatusIndex);
			}

			int InvoiceNumberIndex = reader.GetOrdinal("InvoiceNumber");
			if (!reader.IsDBNull(InvoiceNumberIndex))
			{
				order.InvoiceNumber = reader.GetString(InvoiceNumberIndex);
			}

			int PONumberIndex = reader.GetOrdinal("PONumber");
			if (!reader.IsDBNull(PONumberIndex))
			{
				order.PONumber = reader.GetString(PONumberIndex);
			}

			int OrderedByIndex = reader.GetOrdinal("OrderedBy");
			if (!reader.IsDBNull(OrderedByIndex))
			{
				order.OrderedBy = reader.GetString(OrderedByIndex);
			}

			int ActiveIndex = reader.GetOrdinal("Active");
			if (!reader.IsDBNull(ActiveIndex))
			{
				// The boolean is read only when the column is present. A null Active leaves the
				// property as constructed instead of forcing a value.
				order.Active = reader.GetBoolean(ActiveIndex);
			}

			int FlagsIndex = reader.GetOrdinal("Flags");
			if (!reader.IsDBNull(FlagsIndex))
			{
				order.Flags = reader.GetInt32(FlagsIndex);
			}

			int LocationIDIndex = reader.GetOrdinal("LocationID");
			if (!reader.IsDBNull(LocationIDIndex))
			{
				order.LocationID = reader.GetInt32(LocationIDIndex);
			}

			// The Order is returned even when every column was null, in which case it holds only
			// its constructed defaults.
			return order;
		}
		#endregion
	}
}
