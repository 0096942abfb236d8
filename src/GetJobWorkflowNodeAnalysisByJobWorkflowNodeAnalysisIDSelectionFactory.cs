/*
 * Builds the lookup-by-ID stored procedure command with its single Int32 parameter. It also maps
 * that parameter's name back to the entity property for error reporting.
 */
using Microsoft.Practices.EnterpriseLibrary.Data;
using System;
using System.Data;
using System.Data.Common;
using System.Globalization;

namespace BraveNor.LIMS.DAL.DataAccess
{
	internal sealed class GetJobWorkflowNodeAnalysisByJobWorkflowNodeAnalysisIDSelectionFactory : ISelectionFactory<int>, IDbToBusinessEntityNameMapper
	{
		public GetJobWorkflowNodeAnalysisByJobWorkflowNodeAnalysisIDSelectionFactory()
		{
		}

		public DbCommand ConstructSelectCommand(Database db, int JobWorkflowNodeAnalysisID)
		{
			DbCommand storedProcCommand = db.GetStoredProcCommand("GetJobWorkflowNodeAnalysisByJobWorkflowNodeAnalysisID");
			db.AddInParameter(storedProcCommand, "JobWorkflowNodeAnalysisID", DbType.Int32, JobWorkflowNodeAnalysisID);
			return storedProcCommand;
		}

		public string MapDbParameterToBusinessEntityProperty(string dbParameter)
		{
			// The comparison is case-sensitive, so the name must match exactly as passed to
			// AddInParameter above. Any other name throws ArgumentException.
			if (dbParameter == "JobWorkflowNodeAnalysisID")
			{
				return "JobWorkflowNodeAnalysisID";
			}
			throw new ArgumentException(string.Format(CultureInfo.CurrentCulture, BraveNor.LIMS.DAL.DataAccess.Generic.GenericResources.InvalidParameterName, new object[0]), dbParameter);
		}
	}
}
