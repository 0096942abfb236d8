/*
 * Builds the stored-procedure command for ListEntry searches from a GetListEntrySearchIdentity,
 * and maps procedure parameter names back to property names.
 * ListEntryRepository.GetListEntrySearch creates the identity, passes it to this factory through
 * Find, and hands this same instance to HandleSqlException as the name mapper when SQL Server
 * reports an error.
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
	/// <summary>
	/// Provides a sets attributes for objects of type GetListEntrySearchIdentity...
	/// </summary>
	internal sealed class GetListEntrySearchSelectionFactory : ISelectionFactory<GetListEntrySearchIdentity>, IDbToBusinessEntityNameMapper
	{
		/// <summary>
		/// Initializes a new instance of the GetListEntrySearchSelectionFactory class.
		/// </summary>
		public GetListEntrySearchSelectionFactory()
		{
		}

		/// <summary>
		/// The ConstructSelectCommand method...
		/// </summary>
		public DbCommand ConstructSelectCommand(Database db, GetListEntrySearchIdentity domainObject)
		{
			// The procedure name must match the database exactly; the parameters added below bind
			// to it by name.
			DbCommand dbCommand = db.GetStoredProcCommand("GetListEntrySearch");
			// The identity must not be null; its first property access here would throw. The
			// nullable values are passed straight to AddInParameter with no null check of their
			// own.
			db.AddInParameter(dbCommand, "listEntryID", DbType.Int32, domainObject.ListEntryID);
			db.AddInParameter(dbCommand, "listTypeID", DbType.Int32, domainObject.ListTypeID);
			db.AddInParameter(dbCommand, "locationID", DbType.Int32, domainObject.LocationID);
			db.AddInParameter(dbCommand, "displayValue", DbType.String, domainObject.DisplayValue);
			db.AddInParameter(dbCommand, "storeValue", DbType.String, domainObject.StoreValue);
			db.AddInParameter(dbCommand, "parentID", DbType.Int32, domainObject.ParentID);
			// divisionID is sent as Int16, matching the short? type on the identity and the
			// GetInt16 read in GetListEntrySearchFactory.
			db.AddInParameter(dbCommand, "divisionID", DbType.Int16, domainObject.DivisionID);
			db.AddInParameter(dbCommand, "currentPage", DbType.Int32, domainObject.CurrentPage);
			db.AddInParameter(dbCommand, "pageSize", DbType.Int32, domainObject.PageSize);
			db.AddInParameter(dbCommand, "sortBy", DbType.String, domainObject.SortBy);
			return dbCommand;
		}

		/// <summary>
		/// The MapDbParameterToBusinessEntityProperty method...
		/// </summary>
		public string MapDbParameterToBusinessEntityProperty(string dbParameter)
		{
			// Turns a camelCase parameter name from a SQL validation error into the PascalCase
			// property name. For example, "pageSize" becomes "PageSize", which HandleSqlException
			// places on a RepositoryValidationException.
			switch (dbParameter)
			{
				case "listEntryID":
					return "ListEntryID";
				case "listTypeID":
					return "ListTypeID";
				case "locationID":
					return "LocationID";
				case "displayValue":
					return "DisplayValue";
				case "storeValue":
					return "StoreValue";
				case "parentID":
					return "ParentID";
				case "divisionID":
					return "DivisionID";
				case "ordinalValue":
					return "OrdinalValue";
				case "currentPage":
					return "CurrentPage";
				case "pageSize":
					return "PageSize";
				case "sortBy":
					return "SortBy";
				// Any name not listed, including case variants such as "ListEntryID", raises
				// ArgumentException with the bad name as its parameter name, instead of a
				// validation exception.
				default:
					throw new ArgumentException(string.Format(CultureInfo.CurrentCulture, GenericResources.InvalidParameterName),
						dbParameter);
			}
		}

	}
}
