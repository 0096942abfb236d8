/*
 * Builds the stored procedure command for a chart template search and maps the procedure's
 * parameter names back to property names. ConstructSelectCommand copies all twelve values of a
 * GetSQCChartTemplateSearchIdentity, filters and paging alike, into same-named input parameters.
 * MapDbParameterToBusinessEntityProperty reverses those names for error reporting.
 */
using BraveNor.LIMS.DAL.DataAccess.Generic;
using Microsoft.Practices.EnterpriseLibrary.Data;
using System;
using System.Data;

namespace BraveNor.LIMS.DAL.DataAccess
{
    /// <summary>
	/// Class for creating selects for for SQCChartTemplate objects
	/// 
	/// </summary>
	internal sealed class GetSQCChartTemplateSearchSelectionFactory : ISelectionFactory<GetSQCChartTemplateSearchIdentity>, IDbToBusinessEntityNameMapper
	{
		#region Implementation of ISelectionFactory

		/// <summary>
		/// Constructs the select command.
		/// </summary>
		/// <param name="db">The db.</param>
		/// <param name="domainObject">The domain object.</param>
		/// <returns></returns>
		public System.Data.Common.DbCommand ConstructSelectCommand(Database db, GetSQCChartTemplateSearchIdentity domainObject)
		{
			// Each call creates a new command for the GetSQCChartTemplateSearch procedure.
			var command = db.GetStoredProcCommand("GetSQCChartTemplateSearch");
			// Every value is passed straight from the identity, null or not. Unlike the
			// SQCActivity insert and update factories, this code makes no null check to pick the
			// value-less AddInParameter overload.
			db.AddInParameter(command, "sQCChartTemplateID", DbType.Int16, domainObject.SQCChartTemplateID);
			// These parameter names begin lower case. They must match both the procedure's
			// parameters and the case labels in MapDbParameterToBusinessEntityProperty.
			db.AddInParameter(command, "name", DbType.String, domainObject.Name);
			db.AddInParameter(command, "sQCChartTypeID", DbType.Int32, domainObject.SQCChartTypeID);
			db.AddInParameter(command, "sequence", DbType.Int32, domainObject.Sequence);
			db.AddInParameter(command, "sQCDataSourceID", DbType.Int32, domainObject.SQCDataSourceID);
			db.AddInParameter(command, "locationID", DbType.Int32, domainObject.LocationID);
			db.AddInParameter(command, "divisionID", DbType.Int16, domainObject.DivisionID);
			db.AddInParameter(command, "active", DbType.Boolean, domainObject.Active);
			db.AddInParameter(command, "flags", DbType.Int32, domainObject.Flags);
			// The paging and sorting values go through the same way as the filters.
			db.AddInParameter(command, "currentPage", DbType.Int32, domainObject.CurrentPage);
			db.AddInParameter(command, "pageSize", DbType.Int32, domainObject.PageSize);
			db.AddInParameter(command, "sortBy", DbType.String, domainObject.SortBy);
			return command;
		}

		#endregion

		#region IDbToBusinessEntityNameMapper Members

		/// <summary>
		/// Maps the db parameter to business entity property.
		/// </summary>
		/// <param name="dbParameter">The db parameter.</param>
		/// <returns></returns>
		/// <exception cref="System.ArgumentException">if an invalid field name is passed to the method</exception>
		public string MapDbParameterToBusinessEntityProperty(string dbParameter)
		{
			// SQCActivityRepository's HandleSqlException shows how this is used: it passes the
			// text before the first ':' of a validation error message here. The returned name
			// refers to a property of GetSQCChartTemplateSearchIdentity.
			switch (dbParameter)
			{
				// Matching is case-sensitive, so "SQCChartTemplateID" with a capital S would fall
				// through to the default branch.
				case "sQCChartTemplateID" : return "SQCChartTemplateID";
				case "name" : return "Name";
				case "sQCChartTypeID" : return "SQCChartTypeID";
				case "sequence" : return "Sequence";
				case "sQCDataSourceID" : return "SQCDataSourceID";
				case "locationID" : return "LocationID";
				case "divisionID" : return "DivisionID";
				case "active" : return "Active";
				case "flags" : return "Flags";
				case "currentPage" : return "CurrentPage";
				case "pageSize" : return "PageSize";
				case "sortBy" : return "SortBy";
				// Any other name, including null, throws ArgumentException, with the resource
				// message and the unmatched name as the parameter name.
				default : throw new ArgumentException(String.Format(System.Globalization.CultureInfo.CurrentCulture, GenericResources.InvalidParameterName), dbParameter);
			}
		}

		#endregion
	}
}
