using System;
using System.Data;
using System.Data.Common;
using System.Globalization;
using BraveNor.LIMS.DAL.DataAccess.Generic;
using Microsoft.Practices.EnterpriseLibrary.Data;

namespace BraveNor.LIMS.DAL.DataAccess
{
    /// <summary>
    /// Represents the GetManyWorkFlowNodeAnalysisByWorkFlowNodeIDSelectionFactory class.
    /// </summary>
    internal sealed class GetManyWorkFlowNodeAnalysisBYWorkFlowNodeIDSelectionFactory : ISelectionFactory<string>, IDbToBusinessEntityNameMapper
    {
        /// <summary>
        /// To get ConstructSelectCommand.
        /// </summary>
        /// <param name="db">db parameter.</param>
        /// <param name="workflowNodeID">workflowNodeID parameter.</param>
        /// <returns>DbCommand.</returns>
        public DbCommand ConstructSelectCommand(Database db, string workflowNodeID)
        {
            // The ID is passed as a string, so its format is left to the stored procedure.
            var command = db.GetStoredProcCommand("GetManyWorkflowNodeAnalysisByWorkflowNodeID");
            // The parameter name must match the one checked in
            // MapDbParameterToBusinessEntityProperty for validation errors to be mapped.
            db.AddInParameter(command, "workflowNodeID", DbType.String, workflowNodeID);
            return command;
        }

        /// <summary>
        /// To Map Db Parameter And Business Entity Propery.
        /// </summary>
        /// <param name="dbParameter">dbParameter parameter.</param>
        /// <returns>String.</returns>
        public string MapDbParameterToBusinessEntityProperty(string dbParameter)
        {
            // This mapper only knows workflowNodeID; a validation error naming any other parameter
            // makes it throw.
            if (dbParameter == "workflowNodeID")
            {
                return "WorkflowNodeID";
            }

            throw new ArgumentException(string.Format(CultureInfo.CurrentCulture, GenericResources.InvalidParameterName), dbParameter);
        }
    }
}
