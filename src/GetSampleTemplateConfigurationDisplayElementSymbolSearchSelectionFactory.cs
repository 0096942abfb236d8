/*
 * Builds the element-symbol search command from a search identity, and translates the procedure's
 * parameter names back to entity property names. ConstructSelectCommand adds eight input
 * parameters, and MapDbParameterToBusinessEntityProperty recognizes exactly those eight names. A
 * parameter added to one must therefore be added to the other.
 */
using System;
using Microsoft.Practices.EnterpriseLibrary.Data;
using System.Data.Common;
using System.Globalization;
using BraveNor.LIMS.DAL.DataAccess.Generic;
using System.Data;

namespace BraveNor.LIMS.DAL.DataAccess
{
	/// <summary>
	/// Selection factory class.
	/// </summary>
	internal sealed class GetSampleTemplateConfigurationDisplayElementSymbolSearchSelectionFactory : ISelectionFactory<GetSampleTemplateConfigurationDisplayElementSymbolSearchIdentity>, IDbToBusinessEntityNameMapper
	{		
		/// <summary>
		/// Every identity property is passed as it is, nulls included, with the DbType matching its
		/// nullable type: Int64 for the display identifier and Int32 for the paging values.
		/// </summary>
		public DbCommand ConstructSelectCommand(Database db, GetSampleTemplateConfigurationDisplayElementSymbolSearchIdentity domainObject)
		{
			DbCommand selectCommand = db.GetStoredProcCommand(@"GetSampleTemplateConfigurationDisplayElementSymbolSearch");
			db.AddInParameter(selectCommand, "sampleTemplateConfigurationDisplayElementSymbolID", DbType.Int32, domainObject.SampleTemplateConfigurationDisplayElementSymbolID);
			db.AddInParameter(selectCommand, "sampleTemplateConfigurationDisplayID", DbType.Int64, domainObject.SampleTemplateConfigurationDisplayID);
			db.AddInParameter(selectCommand, "elementSymbol", DbType.String, domainObject.ElementSymbol);
			db.AddInParameter(selectCommand, "locationID", DbType.Int32, domainObject.LocationID);
			db.AddInParameter(selectCommand, "active", DbType.Boolean, domainObject.Active);
			// Paging and sorting go to the procedure unchanged and no page arithmetic happens
			// here, so currentPage 3 with pageSize 20 is sent as those two numbers.
			db.AddInParameter(selectCommand, "currentPage", DbType.Int32, domainObject.CurrentPage);
			db.AddInParameter(selectCommand, "pageSize", DbType.Int32, domainObject.PageSize);
			db.AddInParameter(selectCommand, "sortBy", DbType.String, domainObject.SortBy);
			return selectCommand;
		}
		public string MapDbParameterToBusinessEntityProperty(string dbParameter)
		{
			// Matching is case-sensitive and uses the lower-camel names given to AddInParameter.
			// So "locationID" maps to "LocationID", but "LocationID" itself throws.
			switch(dbParameter)
			{
				case "sampleTemplateConfigurationDisplayElementSymbolID":
					return "SampleTemplateConfigurationDisplayElementSymbolID";
				case "sampleTemplateConfigurationDisplayID":
					return "SampleTemplateConfigurationDisplayID";
				case "elementSymbol":
					return "ElementSymbol";
				case "locationID":
					return "LocationID";
				case "active":
					return "Active";
				case "currentPage":
					return "CurrentPage";
				case "pageSize":
					return "PageSize";
				case "sortBy":
					return "SortBy";
			}

			// Any name outside the eight cases ends here with an argument exception naming the
			// parameter.
			throw new System.ArgumentException(string.Format(CultureInfo.CurrentCulture, GenericResources.InvalidParameterName), dbParameter);
		}
	}
}
