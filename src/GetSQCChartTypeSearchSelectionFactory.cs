/*
 * Creates the GetSQCChartTypeSearch stored procedure command from a GetSQCChartTypeSearchIdentity
 * and translates the procedure's parameter names back to property names. The six parameter names
 * in ConstructSelectCommand and the six cases in the switch must stay in step, because a name
 * missing from the switch throws ArgumentException instead of being mapped.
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
	/// Supplies a method that constructs a select statement for a generic SQCChartType.
	/// </summary>
	sealed class GetSQCChartTypeSearchSelectionFactory : ISelectionFactory<GetSQCChartTypeSearchIdentity> , IDbToBusinessEntityNameMapper
	{
		public DbCommand ConstructSelectCommand(Database db , GetSQCChartTypeSearchIdentity domainObject)
		{
			DbCommand dbCommand = db.GetStoredProcCommand( "GetSQCChartTypeSearch" );			
			// Each identity value is passed as it is, including null for an unset filter; this
			// method applies no filtering or paging itself.
			db.AddInParameter(dbCommand, "sQCChartTypeID", DbType.Int32, domainObject.SQCChartTypeID);
			db.AddInParameter(dbCommand, "name", DbType.String, domainObject.Name);
			db.AddInParameter(dbCommand, "flags", DbType.Int32, domainObject.Flags);
			db.AddInParameter(dbCommand, "currentPage", DbType.Int32, domainObject.CurrentPage);
			db.AddInParameter(dbCommand, "pageSize", DbType.Int32, domainObject.PageSize);
			db.AddInParameter(dbCommand, "sortBy", DbType.String, domainObject.SortBy);
			return dbCommand;
		}
		
		public string MapDbParameterToBusinessEntityProperty(string dbParameter)
		{
			// Matching is case-sensitive: "name" maps to Name, but "Name" falls through to the
			// default and throws.
			switch (dbParameter)
			{
				case "sQCChartTypeID":
					return "SQCChartTypeID";
				case "name":
					return "Name";
				case "flags":
					return "Flags";
				case "currentPage":
					return "CurrentPage";
				case "pageSize":
					return "PageSize";
				case "sortBy":
					return "SortBy";
				default:
					throw new ArgumentException(string.Format(CultureInfo.CurrentCulture, GenericResources.InvalidParameterName), dbParameter);
			}
		}
	}
}
