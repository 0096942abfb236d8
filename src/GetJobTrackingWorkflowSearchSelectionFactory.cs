using BraveNor.LIMS.DAL.DataAccess.Generic;
using Microsoft.Practices.EnterpriseLibrary.Data;
using System;
using System.Data;
using System.Globalization;
using BraveNor.LIMS.DAL.DataAccess;
using System.Data.Common;

namespace BraveNor.LIMS.DAL.DataAccess
{
	/// <summary>
	/// Creates the SELECT command to search for JobTrackingWorkflows in the database.
	/// </summary>
	internal sealed class GetJobTrackingWorkflowSearchSelectionFactory : ISelectionFactory<GetJobTrackingWorkflowSearchIdentity>, IDbToBusinessEntityNameMapper
	{

		public GetJobTrackingWorkflowSearchSelectionFactory()

		{

		}

		/// <summary>
		/// Builds the paged search command from the identity; each filter value is passed as it
		/// stands on the identity, and no paging or sort value is checked here.
		/// </summary>
		public DbCommand ConstructSelectCommand(Database db, GetJobTrackingWorkflowSearchIdentity domainObject)
		{
			// The parameter names must match those of the GetJobTrackingWorkflowSearch stored
			// procedure, and a parameter name it reports back in a validation error is looked up
			// in MapDbParameterToBusinessEntityProperty below.
			DbCommand dbSearchCommand = db.GetStoredProcCommand("GetJobTrackingWorkflowSearch");
			db.AddInParameter(dbSearchCommand, "analysisLocationID", DbType.Int32, domainObject.AnalysisLocationID);
			db.AddInParameter(dbSearchCommand, "jobID", DbType.Int64, domainObject.JobID);
			db.AddInParameter(dbSearchCommand, "isValid", DbType.Boolean, domainObject.IsValid);
			db.AddInParameter(dbSearchCommand, "belongsTo", DbType.String, domainObject.BelongsTo);
			db.AddInParameter(dbSearchCommand, "recordID", DbType.String, domainObject.RecordID);
			db.AddInParameter(dbSearchCommand, "workCenterID", DbType.Int32, domainObject.WorkCenterID);
			db.AddInParameter(dbSearchCommand, "schemeID", DbType.Int32, domainObject.SchemeID);
			// currentPage and pageSize are passed through unchanged, so the stored procedure alone
			// decides which rows a page holds.
			db.AddInParameter(dbSearchCommand, "currentPage", DbType.Int32, domainObject.CurrentPage);
			db.AddInParameter(dbSearchCommand, "pageSize", DbType.Int32, domainObject.PageSize);
			db.AddInParameter(dbSearchCommand, "sortBy", DbType.String, domainObject.SortBy);
			return dbSearchCommand;
		}

		/// <summary>
		/// Helper to map the name of a database parameter to the name of a business entity property.
		/// </summary>
		/// <param name="dbParameter">The name of a database parameter to map to a business entity property.</param>
		/// <returns>The business entity property name corresponding to the <paramref name="dbParameter"/>.</returns>
		public string MapDbParameterToBusinessEntityProperty(string dbParameter)

		{
			// The case labels must match the parameter names the stored procedure reports, since
			// HandleSqlException passes the text before the first colon of the message straight to
			// this method.
			switch (dbParameter)
			{
				case "analysisLocationID": return "AnalysisLocationID";
				case "jobID": return "JobID";
				case "isValid": return "IsValid";
				case "currentPage": return "CurrentPage";
				case "pageSize": return "PageSize";
				case "sortBy": return "SortBy";
				// Any name not listed here ends in an ArgumentException, so the validation error
				// never reaches the caller as a RepositoryValidationException.
				default: throw new ArgumentException(String.Format(CultureInfo.CurrentCulture, GenericResources.InvalidParameterName), dbParameter);

			}

		}

	}
}
