/*
 * Builds the paged search stored procedure command from a GetJobWorkflowNodeAnalysisSearchIdentity
 * and maps its parameter names back to identity property names. The mapper's cases mirror the
 * seven parameter names added in ConstructSelectCommand. Adding a parameter therefore means adding
 * a case in both places.
 */
using Microsoft.Practices.EnterpriseLibrary.Data;
using System;
using System.Data;
using System.Data.Common;
using System.Globalization;

namespace BraveNor.LIMS.DAL.DataAccess
{
	internal sealed class GetJobWorkflowNodeAnalysisSearchSelectionFactory : ISelectionFactory<GetJobWorkflowNodeAnalysisSearchIdentity>, IDbToBusinessEntityNameMapper
	{
		public GetJobWorkflowNodeAnalysisSearchSelectionFactory()
		{
		}

		public DbCommand ConstructSelectCommand(Database db, GetJobWorkflowNodeAnalysisSearchIdentity domainObject)
		{
			DbCommand storedProcCommand = db.GetStoredProcCommand("GetJobWorkflowNodeAnalysisSearch");
			// Nullable values are passed straight through with no HasValue check, unlike the
			// update factory, which uses the value-less overload for nulls. jobID is the only
			// Int64 parameter.
			db.AddInParameter(storedProcCommand, "jobID", DbType.Int64, domainObject.JobID);
			db.AddInParameter(storedProcCommand, "jobWorkflowNodeID", DbType.Int32, domainObject.JobWorkflowNodeID);
			db.AddInParameter(storedProcCommand, "schemeID", DbType.Int32, domainObject.SchemeID);
			db.AddInParameter(storedProcCommand, "locationID", DbType.Int32, domainObject.LocationID);
			db.AddInParameter(storedProcCommand, "currentPage", DbType.Int32, domainObject.CurrentPage);
			db.AddInParameter(storedProcCommand, "pageSize", DbType.Int32, domainObject.PageSize);
			db.AddInParameter(storedProcCommand, "sortBy", DbType.String, domainObject.SortBy);
			return storedProcCommand;
		}

		public string MapDbParameterToBusinessEntityProperty(string dbParameter)
		{
			string result;
			// Matching is case-sensitive on the lower-camel names used above. For example,
			// "sortBy" yields "SortBy", while "SortBy" falls to the default and throws
			// ArgumentException.
			switch (dbParameter)
			{
			case "jobID":
				result = "JobID";
				break;
			case "jobWorkflowNodeID":
				result = "JobWorkflowNodeID";
				break;
			case "schemeID":
				result = "SchemeID";
				break;
			case "locationID":
				result = "LocationID";
				break;
			case "currentPage":
				result = "CurrentPage";
				break;
			case "pageSize":
				result = "PageSize";
				break;
			case "sortBy":
				result = "SortBy";
				break;
			default:
				throw new ArgumentException(string.Format(CultureInfo.CurrentCulture, BraveNor.LIMS.DAL.DataAccess.Generic.GenericResources.InvalidParameterName, new object[0]), dbParameter);
			}
			return result;
		}
	}
}
