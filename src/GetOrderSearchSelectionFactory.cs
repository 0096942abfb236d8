/*
 * Turns a GetOrderSearchIdentity into a call to the GetOrderSearch stored procedure. Every
 * criterion and paging value becomes one input parameter, named in lower camel case and passed
 * through as it stands. The name mapper translates each of those parameter names back to the
 * identity's matching PascalCase property. The other factories of this kind follow the same
 * pattern.
 */
namespace BraveNor.LIMS.DAL.DataAccess
{
	using System;
	using System.Data;
	using System.Data.Common;
	using System.Globalization;
	using BraveNor.LIMS.DAL.BusinessEntities;
	using BraveNor.LIMS.DAL.DataAccess.Generic;
	using Microsoft.Practices.EnterpriseLibrary.Data;

	/// <summary>
	/// Builds the command that searches orders.
	/// </summary>
	internal sealed class GetOrderSearchSelectionFactory : ISelectionFactory<GetOrderSearchIdentity>, IDbToBusinessEntityNameMapper
	{
		#region ISelectionFactory<GetOrderSearchIdentity> Members

		/// <summary>
		/// Constructs the select command.
		/// </summary>
		/// <returns>Database command.</returns>
		/// <param name="db">Database instance.</param>
		/// <param name="domainObject">GetOrderSearchIdentity instance.</param>
		public DbCommand ConstructSelectCommand(Database db, GetOrderSearchIdentity domainObject)
		{
			// The command is only built here. Running it and reading the rows is left to the
			// caller.
			DbCommand dbCommand = db.GetStoredProcCommand("GetOrderSearch");

			// domainObject must not be null, because each of its properties is read directly.
			db.AddInParameter(dbCommand, "description", DbType.String, domainObject.Description);
			// Nullable values go in as they are, with no HasValue branch as in the insert factory.
			// A null VendorID becomes a parameter whose value is null.
			db.AddInParameter(dbCommand, "vendorID", DbType.Int32, domainObject.VendorID);
			db.AddInParameter(dbCommand, "approvedBy", DbType.String, domainObject.ApprovedBy);
			db.AddInParameter(dbCommand, "approvedOn", DbType.DateTime, domainObject.ApprovedOn);
			// DbType.Int16 matches the short? DivisionID on the identity.
			db.AddInParameter(dbCommand, "divisionID", DbType.Int16, domainObject.DivisionID);
			db.AddInParameter(dbCommand, "status", DbType.String, domainObject.Status);
			db.AddInParameter(dbCommand, "invoiceNumber", DbType.String, domainObject.InvoiceNumber);
			db.AddInParameter(dbCommand, "pONumber", DbType.String, domainObject.PONumber);
			db.AddInParameter(dbCommand, "orderedBy", DbType.String, domainObject.OrderedBy);
			db.AddInParameter(dbCommand, "active", DbType.Boolean, domainObject.Active);
			db.AddInParameter(dbCommand, "flags", DbType.Int32, domainObject.Flags);
			db.AddInParameter(dbCommand, "locationID", DbType.Int32, domainObject.LocationID);
			// Paging and sorting values are passed unchecked: no defaults are filled in here for a
			// null page or size, and sortBy is forwarded as given.
			db.AddInParameter(dbCommand, "currentPage", DbType.Int32, domainObject.CurrentPage);
			db.AddInParameter(dbCommand, "pageSize", DbType.Int32, domainObject.PageSize);
			db.AddInParameter(dbCommand, "sortBy", DbType.String, domainObject.SortBy);

            return dbCommand;
		}
		#endregion

		#region IDbToBusinessEntityNameMapper Members

		/// <summary>
		/// Maps the database parameter to business entity property. 
		/// </summary>
		/// <returns>Business entity property as a string.</returns>
		/// <param name="dbParameter">Database parameter.</param>
		public string MapDbParameterToBusinessEntityProperty(string dbParameter)
		{
			// Covers exactly the fifteen parameters added above. Example: "pONumber" maps to
			// "PONumber".
			switch (dbParameter)
			{
				case "description":
						return "Description";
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
						case "currentPage":
						return "CurrentPage";
						case "pageSize":
						return "PageSize";
						case "sortBy":
						return "SortBy";
				default:
					// Any other name, such as "foo", throws ArgumentException with "foo" as its
					// parameter name.
					throw new ArgumentException(string.Format(CultureInfo.CurrentCulture, GenericResources.InvalidParameterName), dbParameter);
			}

		}
		#endregion
	}
}
