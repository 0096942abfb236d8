/*
 * Builds the command for the GetJobStandardHistorySearch stored procedure from a
 * GetJobStandardHistorySearchIdentity. Each of its sixteen properties becomes one input parameter
 * of a matching DbType. The command is returned unexecuted, so the caller runs it and reads the
 * rows.
 */
namespace BraveNor.LIMS.DAL.DataAccess
{
	using System;
	using System.Data;
	using System.Data.Common;
	using System.Globalization;
	using Microsoft.Practices.EnterpriseLibrary.Data;
	using BraveNor.LIMS.DAL.BusinessEntities;
	using BraveNor.LIMS.DAL.DataAccess.Generic;

	internal sealed class
		GetJobStandardHistorySearchSelectionFactory :
		ISelectionFactory<GetJobStandardHistorySearchIdentity>
	{
		#region Constructors

		public GetJobStandardHistorySearchSelectionFactory()
		{
		}

		#endregion

		#region Selection Factory Implementation

		/// <summary>
		/// Parameters are added one per identity property, so adding a property means adding a
		/// parameter here as well.
		/// </summary>
		public DbCommand ConstructSelectCommand(
			Database db, GetJobStandardHistorySearchIdentity domainObject)
		{
			DbCommand dbCommand =
				db.GetStoredProcCommand(
					"GetJobStandardHistorySearch");

			// Nullable values such as StandardCRMID, CurrentPage and PageSize are passed as they
			// are, null included; no defaults are filled in here.
			db.AddInParameter(dbCommand, "standardCRMID",
				System.Data.DbType.Int32, domainObject.StandardCRMID);
			db.AddInParameter(dbCommand, "jobName",
				System.Data.DbType.String, domainObject.JobName);
			db.AddInParameter(dbCommand, "sampleName",
				System.Data.DbType.String, domainObject.SampleName);
			db.AddInParameter(dbCommand, "currentPage",
				System.Data.DbType.Int32, domainObject.CurrentPage);
			db.AddInParameter(dbCommand, "pageSize",
				System.Data.DbType.Int32, domainObject.PageSize);
			db.AddInParameter(dbCommand, "sortBy",
				System.Data.DbType.String, domainObject.SortBy);
			// The Multiple values are sent as single String parameters, however many items they
			// hold.
			db.AddInParameter(dbCommand, "multipleSchemeIds",
				System.Data.DbType.String, domainObject.MultipleSchemeIds);
			db.AddInParameter(dbCommand, "multipleMethodCodes",
				System.Data.DbType.String, domainObject.MultipleMethodCodes);
			db.AddInParameter(dbCommand, "multipleStandardIds",
				System.Data.DbType.String, domainObject.MultipleStandardIds);
			// The date range goes in as two DateTime parameters; either may be null.
			db.AddInParameter(dbCommand, "dateFrom",
				System.Data.DbType.DateTime, domainObject.DateFrom);
			db.AddInParameter(dbCommand, "dateTo",
				System.Data.DbType.DateTime, domainObject.DateTo);
			db.AddInParameter(dbCommand, "multipleElementReportedNames",
				System.Data.DbType.String, domainObject.MultipleElementReportedNames);
			db.AddInParameter(dbCommand, "multipleElementSymbol",
				System.Data.DbType.String, domainObject.MultipleElementSymbol);
			// LocationID and ClientID go in as Int32, the same width the entity factories use for
			// their 32-bit IDs.
			db.AddInParameter(dbCommand, "locationID",
				System.Data.DbType.Int32, domainObject.LocationID);
			db.AddInParameter(dbCommand, "clientID",
				System.Data.DbType.Int32, domainObject.ClientID);
			db.AddInParameter(dbCommand, "jobProject",
				System.Data.DbType.String, domainObject.JobProject);
			// The command is returned without being run.
			return dbCommand;
		}

		public string MapDbParameterToBusinessEntityProperty(string dbParameter)
		{
			// Each listed name maps to itself, case-sensitive. An unlisted name reaches default
			// and throws an ArgumentException with the InvalidParameterName resource text and the
			// name as its parameter name.
			switch (dbParameter)
			{
				case "standardCRMID":
					return "standardCRMID";
				case "jobName":
					return "jobName";
				case "sampleName":
					return "sampleName";
				case "currentPage":
					return "currentPage";
				case "pageSize":
					return "pageSize";
				case "sortBy":
					return "sortBy";
				case "multipleSchemeIds":
					return "multipleSchemeIds";
				case "multipleElementReportedNames":
					return "multipleElementReportedNames";
				case "multipleMethodCodes":
					return "multipleMethodCodes";
				case "multipleStandardIds":
					return "multipleStandardIds";
				case "multipleElementSymbol":
					return "multipleElementSymbol";
				case "dateFrom":
					return "dateFrom";
				case "dateTo":
					return "dateTo";
				case "clientID":
					return "clientID";
				case "jobProject":
					return "jobProject";
				default:
					throw new ArgumentException(
						string.Format(CultureInfo.CurrentCulture, GenericResources.InvalidParameterName),
						dbParameter);
			}
		}

		#endregion

	}
}
