using BraveNor.LIMS.DAL.DataAccess.Generic;
using Microsoft.Practices.EnterpriseLibrary.Data;
using System;
using System.Data;
using System.Data.Common;
using System.Globalization;

namespace BraveNor.LIMS.DAL.DataAccess
{
    /// <summary>
    /// Represents the WorkflowNodeAnalysisDeleteCustomFactory class.
    /// </summary>
    internal sealed class WorkflowNodeAnalysisDeleteCustomFactory : IDeleteFactory<int>, IDbToBusinessEntityNameMapper
    {
        /// <summary>
        /// To get ConstructDeleteCommand.
        /// </summary>
        /// <param name="db">db parameter.</param>
        /// <param name="WorkflowNodeAnalysisID">WorkflowNodeAnalysisID parameter.</param>
        /// <returns>DbCommand.</returns>
        public DbCommand ConstructDeleteCommand(Database db, int WorkflowNodeAnalysisID)
        {
            // This calls a separate custom delete procedure, not DeleteWorkflowNodeAnalysis.
            var command = db.GetStoredProcCommand("DeleteWorkflowNodeAnalysisCustom");
            db.AddInParameter(command, "workflowNodeAnalysisID", DbType.Int32, WorkflowNodeAnalysisID);
            return command;
        }

        /// <summary>
        /// To Map Db Parameter And Business Entity Propery.
        /// </summary>
        /// <param name="dbParameter">dbParameter parameter.</param>
        /// <returns>String.</returns>
        public string MapDbParameterToBusinessEntityProperty(string dbParameter)
        {
            // The comparison is case sensitive and only "workflowNodeAnalysisID" is accepted.
            if (dbParameter == "workflowNodeAnalysisID")
            {
                return "WorkflowNodeAnalysisID";
            }
            throw new ArgumentException(string.Format(CultureInfo.CurrentCulture, GenericResources.InvalidParameterName), dbParameter);
        }
    }
}
