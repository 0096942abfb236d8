/*
 * Builds the delete stored procedure command for one JobWorkflowNodeAnalysis, identified by its
 * Int32 ID. It also maps the single parameter name back to the entity property for error
 * reporting.
 */
using Microsoft.Practices.EnterpriseLibrary.Data;
using System;
using System.Data;
using System.Data.Common;
using System.Globalization;

namespace BraveNor.LIMS.DAL.DataAccess
{
	internal sealed class JobWorkflowNodeAnalysisDeleteFactory : IDeleteFactory<int>, IDbToBusinessEntityNameMapper
	{
		public JobWorkflowNodeAnalysisDeleteFactory()
		{
		}

		public DbCommand ConstructDeleteCommand(Database db, int JobWorkflowNodeAnalysisID)
		{
			DbCommand storedProcCommand = db.GetStoredProcCommand("DeleteJobWorkflowNodeAnalysis");
			db.AddInParameter(storedProcCommand, "JobWorkflowNodeAnalysisID", DbType.Int32, JobWorkflowNodeAnalysisID);
			return storedProcCommand;
		}

		public string MapDbParameterToBusinessEntityProperty(string dbParameter)
		{
			// Only the exact, case-sensitive name added above maps; any other name throws
			// ArgumentException.
			if (dbParameter == "JobWorkflowNodeAnalysisID")
			{
				return "JobWorkflowNodeAnalysisID";
			}
			throw new ArgumentException(string.Format(CultureInfo.CurrentCulture, BraveNor.LIMS.DAL.DataAccess.Generic.GenericResources.InvalidParameterName, new object[0]), dbParameter);
		}
	}
}
