using System;
using System.Data;
using System.Data.Common;
using System.Globalization;
using Microsoft.Practices.EnterpriseLibrary.Data;
using BraveNor.LIMS.DAL.BusinessEntities;

namespace BraveNor.LIMS.DAL.DataAccess
{
	/// <summary>
	/// Creates the select command for retrieving ReportTemplate objects.
	/// </summary>
	/// <remarks>This class is internal.  You would not use this class from code outside of its assembly.</remarks>
	internal sealed class GetReportTemplateSearchSelectionFactory : ISelectionFactory<GetReportTemplateSearchIdentity>, IDbToBusinessEntityNameMapper
	{
		#region ISelectionFactory Members

		/// <summary>
		/// Construct the database command for selecting ReportTemplate from the
		/// database <see cref="Database"/>.
		/// </summary>
		/// <param name="db">The <see cref="Database"/> containing ReportTemplate.</param>
		/// <returns>A <see cref="DbCommand"/> for selecting ReportTemplate objects from the database.</returns>
		public DbCommand ConstructSelectCommand(Database db, GetReportTemplateSearchIdentity domainObject)
		{
			DbCommand dbCommand = db.GetStoredProcCommand(@"GetReportTemplateSearch");
			// Nullable values are passed directly, so a null filter is sent to the procedure as a
			// null parameter value.
			db.AddInParameter(dbCommand, "active", DbType.Boolean, domainObject.Active);
			db.AddInParameter(dbCommand, "description", DbType.String, domainObject.Description);
			db.AddInParameter(dbCommand, "locationID", DbType.Int32, domainObject.LocationID);
			// The parameter names here must match the procedure's parameter names exactly.
			db.AddInParameter(dbCommand, "reportTemplateFlags", DbType.Int32, domainObject.ReportFlags);
			db.AddInParameter(dbCommand, "reportTemplateFlagsOperator", DbType.Int32, domainObject.ReportFlagsOperator);
			// The paging and sort values are passed straight through; what counts as a first page
			// is decided by the procedure.
			db.AddInParameter(dbCommand, "currentPage", DbType.Int32, domainObject.CurrentPage);
			db.AddInParameter(dbCommand, "pageSize", DbType.Int32, domainObject.PageSize);
			db.AddInParameter(dbCommand, "sortBy", DbType.String, domainObject.SortBy);
			// Return the database command.
			return dbCommand;
		}

		#endregion

		#region IDbToBusinessEntityNameMapper Members

		/// <summary>
		/// Maps the name of the database parameter to the name of the equivalent business entity property.
		/// </summary>
		/// <param name="dbParameter"></param>
		/// <returns></returns>
		public string MapDbParameterToBusinessEntityProperty(string dbParameter)
		{
			// Only the filter parameters are mapped; a validation error naming currentPage,
			// pageSize or sortBy throws ArgumentException.
			switch (dbParameter)
			{
				case "locationID":
					return "LocationID";
				// This maps to ReportTemplateFlags, even though the search identity property is
				// named ReportFlags.
				case "reportTemplateFlags":
					return "ReportTemplateFlags";
				case "reportTemplateFlagsOperator":
					return "ReportTemplateFlagsOperator";
				case "description":
					return "Description";
				case "active":
					return "Active";
				default:
					throw new ArgumentException(string.Format(CultureInfo.CurrentCulture, Generic.GenericResources.InvalidParameterName), dbParameter);
			}
		}
		#endregion
	}
}
