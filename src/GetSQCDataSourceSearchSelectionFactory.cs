/*
 * Turns a GetSQCDataSourceSearchIdentity into a command for the GetSQCDataSourceSearch stored
 * procedure, with one typed input per identity property. It also maps those parameter names back
 * to identity property names when an error names one. The parameter names in
 * ConstructSelectCommand and the case labels in the mapper are the same strings, so renaming one
 * means changing both.
 */
using System;
using System.Data;
using System.Data.Common;
using Microsoft.Practices.EnterpriseLibrary.Data;

// DataAccess
// BraveNor.LIMS.DAL.DataAccess
// GetSQCDataSourceSearchSelectionFactory
namespace BraveNor.LIMS.DAL.DataAccess
{
	using BraveNor.LIMS.DAL.DataAccess.Generic;

	internal sealed class GetSQCDataSourceSearchSelectionFactory : ISelectionFactory<GetSQCDataSourceSearchIdentity>, IDbToBusinessEntityNameMapper
	{
		public GetSQCDataSourceSearchSelectionFactory() { }

		public DbCommand ConstructSelectCommand(Database db, GetSQCDataSourceSearchIdentity domainObject)
		{
			DbCommand cmd;

			cmd = db.GetStoredProcCommand("GetSQCDataSourceSearch");
			// Nullable values are passed straight through, so a missing filter still reaches the
			// procedure as a parameter rather than being left out. All nine parameters are always
			// added, in this order.
			db.AddInParameter(cmd, "sQCDataSourceID", DbType.Int32, domainObject.SQCDataSourceID);
			db.AddInParameter(cmd, "name", DbType.String, domainObject.Name);
			db.AddInParameter(cmd, "whereClause", DbType.String, domainObject.WhereClause);
			db.AddInParameter(cmd, "divisionID", DbType.Int16, domainObject.DivisionID);
			db.AddInParameter(cmd, "locationID", DbType.Int32, domainObject.LocationID);
			db.AddInParameter(cmd, "flags", DbType.Int32, domainObject.Flags);
			db.AddInParameter(cmd, "currentPage", DbType.Int32, domainObject.CurrentPage);
			db.AddInParameter(cmd, "pageSize", DbType.Int32, domainObject.PageSize);
			db.AddInParameter(cmd, "sortBy", DbType.String, domainObject.SortBy);

			return cmd;
		}

		public string MapDbParameterToBusinessEntityProperty(string dbParameter)
		{
			// Each lower-camel parameter name maps to its PascalCase property, for example
			// divisionID to DivisionID. Matching is case-sensitive, and any other name throws
			// ArgumentException.
			switch (dbParameter)
			{
				case "sQCDataSourceID":
					{
						return "SQCDataSourceID";
					}
				case "name":
					{
						return "Name";
					}
				case "whereClause":
					{
						return "WhereClause";
					}
				case "divisionID":
					{
						return "DivisionID";
					}
				case "locationID":
					{
						return "LocationID";
					}
				case "flags":
					{
						return "Flags";
					}
				case "currentPage":
					{
						return "CurrentPage";
					}
				case "pageSize":
					{
						return "PageSize";
					}
				case "sortBy":
					{
						return "SortBy";
					}
				default:
					{
						throw new ArgumentException(string.Format(System.Globalization.CultureInfo.CurrentCulture, GenericResources.InvalidParameterName), dbParameter);
					}
			}
		}
	}
}
