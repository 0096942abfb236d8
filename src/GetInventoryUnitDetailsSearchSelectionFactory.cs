/*
 * Builds the GetInventoryUnitDetailsSearch stored-procedure command from a
 * GetInventoryUnitDetailsSearchIdentity. It also translates the command's lower-camel parameter
 * names back to the identity's property names for error reporting. Each of the nine identity
 * properties becomes one typed input parameter, and the mapper knows the same nine names.
 */
using BraveNor.LIMS.DAL.BusinessEntities;
using BraveNor.LIMS.DAL.DataAccess.Generic;
using Microsoft.Practices.EnterpriseLibrary.Data;
using System;
using System.Data;
using System.Data.Common;
using System.Globalization;

namespace BraveNor.LIMS.DAL.DataAccess
{
	internal sealed class GetInventoryUnitDetailsSearchSelectionFactory : ISelectionFactory<GetInventoryUnitDetailsSearchIdentity>, IDbToBusinessEntityNameMapper
	{
		public DbCommand ConstructSelectCommand(Database db, GetInventoryUnitDetailsSearchIdentity domainObject)
		{
			DbCommand dbCommand = db.GetStoredProcCommand("GetInventoryUnitDetailsSearch");
			db.AddInParameter(dbCommand, "inventoryID", DbType.Int32, domainObject.InventoryID);
			// Dates are sent as DateTime and Active as Boolean. Null filters are handed to the
			// procedure as they are, so the procedure decides whether null means no filter.
			db.AddInParameter(dbCommand, "dateDisposed", DbType.DateTime, domainObject.DateDisposed);
			db.AddInParameter(dbCommand, "dateOpened", DbType.DateTime, domainObject.DateOpened);
			db.AddInParameter(dbCommand, "disposalMethod", DbType.String, domainObject.DisposalMethod);
			db.AddInParameter(dbCommand, "active", DbType.Boolean, domainObject.Active);
			db.AddInParameter(dbCommand, "flags", DbType.Int32, domainObject.Flags);
			db.AddInParameter(dbCommand, "currentPage", DbType.Int32, domainObject.CurrentPage);
			db.AddInParameter(dbCommand, "pageSize", DbType.Int32, domainObject.PageSize);
			db.AddInParameter(dbCommand, "sortBy", DbType.String, domainObject.SortBy);
			return dbCommand;
		}

		/// <summary>
		/// A validation error that names, for example, "dateOpened" maps to "DateOpened"; any name
		/// outside these nine throws ArgumentException.
		/// </summary>
		public string MapDbParameterToBusinessEntityProperty(string dbParameter)
		{
			switch (dbParameter)
			{
			case "inventoryID":
				return "InventoryID";
			case "dateDisposed":
				return "DateDisposed";
			case "dateOpened":
				return "DateOpened";
			case "disposalMethod":
				return "DisposalMethod";
			case "active":
				return "Active";
			case "flags":
				return "Flags";
			case "currentPage":
				return "CurrentPage";
			case "pageSize":
				return "PageSize";
			case "sortBy":
				return "SortBy";
			}
			throw new ArgumentException(string.Format(CultureInfo.CurrentCulture, GenericResources.InvalidParameterName), dbParameter);
		}
	}
}
