/*
 * Builds the InsertOrder stored procedure call from an Order and later copies the generated key
 * back into it. ConstructInsertCommand adds one input parameter per property except OrderID, then
 * an Int32 output parameter for the new key. SetNewID must run only after that command has been
 * executed, because only then does the output parameter hold a value. The mapper converts each
 * lower camel case parameter name, including orderID, to its Order property name.
 */
using System;
using System.Data;
using System.Data.Common;
using System.Globalization;
using BraveNor.LIMS.DAL.BusinessEntities;
using BraveNor.LIMS.DAL.DataAccess.Generic;
using Microsoft.Practices.EnterpriseLibrary.Data;

namespace BraveNor.LIMS.DAL.DataAccess
{
	/// <summary>
	/// Builds the command that inserts an order.
	/// </summary>
	internal sealed class OrderInsertFactory : IDbToBusinessEntityNameMapper, IInsertFactory<Order>
	{
		#region IInsertFactory<Order> Members

		/// <summary>
		/// Constructs the insert command.
		/// </summary>
		/// <returns>DbCommand instance.</returns>
		/// <param name="db">A Database instance.</param>
		/// <param name="order">Order instance.</param>
		public DbCommand ConstructInsertCommand(Database db, Order order)
		{
			// Parameters are added by name, so their order here need not follow the procedure's
			// declaration.
			DbCommand dbCommand = db.GetStoredProcCommand("InsertOrder");

            // If any property value is null, add the parameter without a value.
            // Provide the value otherwise.
			if (order.Description == null)
			{
				// The three-argument overload adds the parameter with no value, so a null
				// Description still yields a description parameter.
				db.AddInParameter(dbCommand, "description", DbType.String);
			}
			else
			{
				db.AddInParameter(dbCommand, "description", DbType.String, order.Description);
			}

			if (order.CreatedBy == null)
			{
				db.AddInParameter(dbCommand, "createdBy", DbType.String);
			}
			else
			{
				db.AddInParameter(dbCommand, "createdBy", DbType.String, order.CreatedBy);
			}

			// CreatedOn is nullable, so HasValue rather than a null comparison picks the overload.
			if (!order.CreatedOn.HasValue)
			{
				db.AddInParameter(dbCommand, "createdOn", DbType.DateTime);
			}
			else
			{
				db.AddInParameter(dbCommand, "createdOn", DbType.DateTime, order.CreatedOn);
			}

			if (order.LastUpdatedBy == null)
			{
				db.AddInParameter(dbCommand, "lastUpdatedBy", DbType.String);
			}
			else
			{
				db.AddInParameter(dbCommand, "lastUpdatedBy", DbType.String, order.LastUpdatedBy);
			}

			if (!order.LastUpdatedOn.HasValue)
			{
				db.AddInParameter(dbCommand, "lastUpdatedOn", DbType.DateTime);
			}
			else
			{
				db.AddInParameter(dbCommand, "lastUpdatedOn", DbType.DateTime, order.LastUpdatedOn);
			}

			// When VendorID has a value, the nullable itself is passed and its value is used.
			if (!order.VendorID.HasValue)
			{
				db.AddInParameter(dbCommand, "vendorID", DbType.Int32);
			}
			else
			{
				db.AddInParameter(dbCommand, "vendorID", DbType.Int32, order.VendorID);
			}

			if (order.ApprovedBy == null)
			{
				db.AddInParameter(dbCommand, "approvedBy", DbType.String);
			}
			else
			{
				db.AddInParameter(dbCommand, "approvedBy", DbType.String, order.ApprovedBy);
			}

			if (!order.ApprovedOn.HasValue)
			{
				db.AddInParameter(dbCommand, "approvedOn", DbType.DateTime);
			}
			else
			{
				db.AddInParameter(dbCommand, "approvedOn", DbType.DateTime, order.ApprovedOn);
			}

			// DivisionID is a nullable short, so its parameter uses DbType.Int16.
			if (!order.DivisionID.HasValue)
			{
				db.AddInParameter(dbCommand, "divisionID", DbType.Int16);
			}
			else
			{
				db.AddInParameter(dbCommand, "divisionID", DbType.Int16, order.DivisionID);
			}

			if (order.Status == null)
			{
				db.AddInParameter(dbCommand, "status", DbType.String);
			}
			else
			{
				db.AddInParameter(dbCommand, "status", DbType.String, order.Status);
			}

			if (order.InvoiceNumber == null)
			{
				db.AddInParameter(dbCommand, "invoiceNumber", DbType.String);
			}
			else
			{
				db.AddInParameter(dbCommand, "invoiceNumber", DbType.String, order.InvoiceNumber);
			}

			if (order.PONumber == null)
			{
				db.AddInParameter(dbCommand, "pONumber", DbType.String);
			}
			else
			{
				db.AddInParameter(dbCommand, "pONumber", DbType.String, order.PONumber);
			}

			if (order.OrderedBy == null)
			{
				db.AddInParameter(dbCommand, "orderedBy", DbType.String);
			}
			else
			{
				db.AddInParameter(dbCommand, "orderedBy", DbType.String, order.OrderedBy);
			}

            // Active is not null since BE uses bool.
			db.AddInParameter(dbCommand, "active", DbType.Boolean, order.Active);

			// Flags follows the same pattern: no value when null, otherwise its value.
			if (!order.Flags.HasValue)
			{
				db.AddInParameter(dbCommand, "flags", DbType.Int32);
			}
			else
			{
				db.AddInParameter(dbCommand, "flags", DbType.Int32, order.Flags);
			}

			if (!order.LocationID.HasValue)
			{
				db.AddInParameter(dbCommand, "locationID", DbType.Int32);
			}
			else
			{
				db.AddInParameter(dbCommand, "locationID", DbType.Int32, order.LocationID);
			}

			//Primary Key property will not be set.
			db.AddOutParameter(dbCommand, "orderID", DbType.Int32, 4);

			// The returned command carries the output parameter that SetNewID reads once the
			// command has run.
			return dbCommand;
		}

		/// <summary>
		/// Update the property marked as the primary key.
		/// </summary>
		/// <param name="db">A Database instance.</param>
		/// <param name="command">DbCommand instance.</param>
		/// <param name="order">Order instance.</param>
		public void SetNewID(Database db, DbCommand command, Order order)
		{
			// The unboxing cast needs the procedure to have set the output to an integer. For
			// example, an output of 57 sets order.OrderID to 57.
			int newID = (int)db.GetParameterValue(command, "OrderID");
			order.OrderID = newID;
		}
		#endregion

		#region IDbToBusinessEntityNameMapper Members

		/// <summary>
		/// Maps the database parameter name to business entity property name.
		/// </summary>
		/// <returns>Name of the business entity property.</returns>
		/// <param name="dbParameter">Name of the database parameter.</param>
		public string MapDbParameterToBusinessEntityProperty(string dbParameter)
		{
			// Covers the eighteen parameter names used by the insert. Example: "lastUpdatedOn"
			// maps to "LastUpdatedOn", and an unknown name throws ArgumentException.
			switch (dbParameter)
			{
				case "orderID":
				return "OrderID";
				case "description":
				return "Description";
				case "createdBy":
				return "CreatedBy";
				case "createdOn":
				return "CreatedOn";
				case "lastUpdatedBy":
				return "LastUpdatedBy";
				case "lastUpdatedOn":
				return "LastUpdatedOn";
				case "vendorID":
				return "VendorID";
				case "approvedBy":
				return "ApprovedBy";
				case "approvedOn":
				return "ApprovedOn";
				case "divisionID":
				return "DivisionID";
				case "status":
				return "Status";
				case "invoiceNumber":
				return "InvoiceNumber";
				case "pONumber":
				return "PONumber";
				case "orderedBy":
				return "OrderedBy";
				case "active":
				return "Active";
				case "flags":
				return "Flags";
				case "locationID":
				return "LocationID";
				default:
				throw new ArgumentException(string.Format(CultureInfo.CurrentCulture, GenericResources.InvalidParameterName), dbParameter);
			}
		}
		#endregion
	}
}
