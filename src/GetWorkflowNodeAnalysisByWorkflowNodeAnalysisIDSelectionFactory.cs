using System;
using System.Data;
using System.Data.Common;
using System.Globalization;
using BraveNor.LIMS.DAL.DataAccess.Generic;
using Microsoft.Practices.EnterpriseLibrary.Data;

namespace BraveNor.LIMS.DAL.DataAccess
{
    /// <summary>
    /// Represents the GetWorkflowNodeAnalysisByWorkflowNodeAnalysisIDSelectionFactory class.
    /// </summary>
    internal sealed class GetWorkflowNodeAnalysisByWorkflowNodeAnalysisIDSelectionFactory : ISelectionFactory<int>, IDbToBusinessEntityNameMapper
    {
        /// <summary>
        /// To get ConstructSelectCommand.
        /// </summary>
        /// <param name="db">db parameter.</param>
        /// <param name="WorkflowNodeAnalysisID">WorkflowNodeAnalysisID parameter.</param>
        /// <returns>DbCommand.</returns>
        public DbCommand ConstructSelectCommand(Database db, int WorkflowNodeAnalysisID)
        {
            // A missing ID row comes back as an empty result from the procedure, not as an error
            // raised here.
            var command = db.GetStoredProcCommand("GetWorkflowNodeAnalysisByWorkflowNodeAnalysisID");
            // The parameter name uses the same case as the mapper check below, so validation
            // errors on it map correctly.
            db.AddInParameter(command, "WorkflowNodeAnalysisID", DbType.Int32, WorkflowNodeAnalysisID);
            return command;
        }

        /// <summary>
        /// To Map Db Parameter And Business Entity Propery.
        /// </summary>
        /// <param name="dbParameter">dbParameter parameter.</param>
        /// <returns>String.</returns>
        public string MapDbParameterToBusinessEntityProperty(string dbParameter)
        {
            // The comparison is case sensitive; any other parameter name throws.
            if (dbParameter == "WorkflowNodeAnalysisID")
            {
                return "WorkflowNodeAnalysisID";
            }
            throw new ArgumentException(string.Format(CultureInfo.CurrentCulture, GenericResources.InvalidParameterName), dbParameter);
        }
    }
}
