/*
 * Builds the command for the GetSuiteInclusionExclusionSearch stored procedure from a search
 * identity, and maps that procedure's parameter names back to entity property names. The
 * repository's search method passes this factory to Find to run the query. When a SqlException
 * comes back, it passes the same factory as the mapper, so a validation error names the property
 * rather than the parameter. The name constants and the literal names in ConstructSelectCommand
 * must stay identical, because the mapper only recognises names spelled exactly like the
 * constants.
 */
using Microsoft.Practices.EnterpriseLibrary.Data;
using System;
using System.Data;
using System.Data.Common;
using System.Globalization;
using BraveNor.LIMS.DAL.DataAccess.Generic;

namespace BraveNor.LIMS.DAL.DataAccess
{
    #region Usings

	#endregion

    /// <summary>
    /// Holds only constants, so one instance can build any number of search commands.
    /// </summary>
    internal sealed class GetSuiteInclusionExclusionSearchSelectionFactory : ISelectionFactory<GetSuiteInclusionExclusionSearchIdentity>, IDbToBusinessEntityNameMapper
	{
		/// <summary>
		/// These constants are the mapper's switch labels. String switch cases compare ordinally
		/// and case-sensitively, so 'SuiteID' would not match 'suiteID'.
		/// </summary>
		private const String SuiteInclusionExclusionIDParameterName = "suiteInclusionExclusionID";
		private const String PreFormedHeaderIDParameterName = "preFormedHeaderID";
		private const String BelongsToParameterName = "belongsTo";
		private const String SuiteIDParameterName = "suiteID";
		private const String SpecTypeParameterName = "specType";
		private const String IsInclusionParameterName = "isInclusion";
		private const String JobIDParameterName = "jobID";
		private const String InvoiceGroupIDParameterName = "invoiceGroupID";
		private const String InvoiceBasisParameterName = "invoiceBasis";
		private const String ReportingUnitIDParameterName = "reportingUnitID";
		private const String TrialsParameterName = "trials";
		private const String ElementNameParameterName = "elementName";
		private const String PreFormedHeaderNameParameterName = "preFormedHeaderName";
		private const String CurrentPageParameterName = "currentPage";
		private const String PageSizeParameterName = "pageSize";
		private const String SortByParameterName = "sortBy";

		public DbCommand ConstructSelectCommand(Database db, GetSuiteInclusionExclusionSearchIdentity domainObject)
		{
			// All sixteen filter and paging values are added as the identity holds them, with no
			// null check. The insert and update factories instead choose an overload without a
			// value when a property is null.
			DbCommand cmd = db.GetStoredProcCommand("GetSuiteInclusionExclusionSearch");
			db.AddInParameter(cmd, "suiteInclusionExclusionID", System.Data.DbType.Int32, domainObject.SuiteInclusionExclusionID);
			db.AddInParameter(cmd, "preFormedHeaderID", System.Data.DbType.Int32, domainObject.PreFormedHeaderID);
			db.AddInParameter(cmd, "belongsTo", System.Data.DbType.String, domainObject.BelongsTo);
			db.AddInParameter(cmd, "suiteID", System.Data.DbType.Int32, domainObject.SuiteID);
			db.AddInParameter(cmd, "specType", System.Data.DbType.String, domainObject.SpecType);
			db.AddInParameter(cmd, "isInclusion", System.Data.DbType.Boolean, domainObject.IsInclusion);
			// JobID is sent as Int64 and Trials as Int16, while the other numeric filters are
			// Int32. A change to a property's type needs a matching change to its DbType here.
			db.AddInParameter(cmd, "jobID", System.Data.DbType.Int64, domainObject.JobID);
			db.AddInParameter(cmd, "invoiceGroupID", System.Data.DbType.Int32, domainObject.InvoiceGroupID);
			db.AddInParameter(cmd, "invoiceBasis", System.Data.DbType.String, domainObject.InvoiceBasis);
			db.AddInParameter(cmd, "reportingUnitID", System.Data.DbType.Int32, domainObject.ReportingUnitID);
			db.AddInParameter(cmd, "trials", System.Data.DbType.Int16, domainObject.Trials);
			db.AddInParameter(cmd, "elementName", System.Data.DbType.String, domainObject.ElementName);
			db.AddInParameter(cmd, "preFormedHeaderName", System.Data.DbType.String, domainObject.PreFormedHeaderName);
			// Paging and sort values travel with the filters unchanged; nothing here checks their
			// range or content.
			db.AddInParameter(cmd, "currentPage", System.Data.DbType.Int32, domainObject.CurrentPage);
			db.AddInParameter(cmd, "pageSize", System.Data.DbType.Int32, domainObject.PageSize);
			db.AddInParameter(cmd, "sortBy", System.Data.DbType.String, domainObject.SortBy);

			return cmd;
		}

		/// <summary>
		/// Returns the entity property for a parameter name taken from a procedure error message;
		/// for example, 'jobID' gives 'JobID'.
		/// </summary>
		public string MapDbParameterToBusinessEntityProperty(string dbParameter)
		{
			switch (dbParameter)
			{
				case SuiteInclusionExclusionIDParameterName:
					return "SuiteInclusionExclusionID";
				case PreFormedHeaderIDParameterName:
					return "PreFormedHeaderID";
				case BelongsToParameterName:
					return "BelongsTo";
				case SuiteIDParameterName:
					return "SuiteID";
				case SpecTypeParameterName:
					return "SpecType";
				case IsInclusionParameterName:
					return "IsInclusion";
				case JobIDParameterName:
					return "JobID";
				case InvoiceGroupIDParameterName:
					return "InvoiceGroupID";
				case InvoiceBasisParameterName:
					return "InvoiceBasis";
				case ReportingUnitIDParameterName:
					return "ReportingUnitID";
				case TrialsParameterName:
					return "Trials";
				case ElementNameParameterName:
					return "ElementName";
				case PreFormedHeaderNameParameterName:
					return "PreFormedHeaderName";
				case CurrentPageParameterName:
					return "CurrentPage";
				case PageSizeParameterName:
					return "PageSize";
				case SortByParameterName:
					return "SortBy";
				default:
					// An unknown name throws ArgumentException, with the resource text as the
					// message and the unknown name as the parameter name. This exception then
					// replaces the SqlException being handled.
					throw new ArgumentException(String.Format(CultureInfo.CurrentCulture, GenericResources.InvalidParameterName), dbParameter);
			}
		}
	}
}
