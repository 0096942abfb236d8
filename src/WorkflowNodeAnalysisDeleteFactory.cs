using BraveNor.LIMS.DAL.DataAccess.Generic;
using Microsoft.Practices.EnterpriseLibrary.Data;
using System;
using System.Data;
using System.Data.Common;
using System.Globalization;

namespace BraveNor.LIMS.DAL.DataAccess
{
    /// <summary>
    /// Represents the WorkflowNodeAnalysisDeleteFactory class.
    /// </summary>
    internal sealed class WorkflowNodeAnalysisDeleteFactory : IDeleteFactory<int>, IDbToBusinessEntityNameMapper
    {
        /// <summary>
        /// To get ConstructDeleteCommand.
        /// </summary>
        /// <param name="db">db parameter.</param>
        /// <param name="WorkflowNodeAnalysisID">WorkflowNodeAnalysisID parameter.</param>
        /// <returns>DbCommand.</returns>
        public DbCommand ConstructDeleteCommand(Database db, int WorkflowNodeAnalysisID)
        {
            // This is the plain delete procedure; the custom delete factory calls a different one.
            var command = db.GetStoredProcCommand("DeleteWorkflowNodeAnalysis");
            // The parameter name's case matches the mapper check below.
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
            // Only this exact name maps; any other name raised by the procedure throws
            // ArgumentException.
            if (dbParameter == "WorkflowNodeAnalysisID")
            {
                return "WorkflowNodeAnalysisID";
            }
            throw new ArgumentException(string.Format(CultureInfo.CurrentCulture, GenericResources.InvalidParameterName), dbParameter);
        }
    }
}
