using BraveNor.LIMS.DAL.DataAccess.Generic;
using Microsoft.Practices.EnterpriseLibrary.Data;
using System;
using System.Data;
using System.Data.Common;
using System.Globalization;

namespace BraveNor.LIMS.DAL.DataAccess
{
    /// <summary>
    /// Constructs command for selecting a WorkflowStage object from the database.
    /// </summary>
    internal sealed class GetWorkflowStageByWorkflowStageIDSelectionFactory : ISelectionFactory<int>, IDbToBusinessEntityNameMapper
    {
        /// <summary>
        /// Constructs command for selecting a WorkflowStage object from the database.
        /// </summary>
        /// <param name="db">Database for executing the command</param>
        /// <param name="WorkflowStageID">key for selecting a WorkflowStage</param>
        /// <returns>constructed database command</returns>
        public DbCommand ConstructSelectCommand(Database db, int WorkflowStageID)
        {
            DbCommand getWorkflowStageByWorkflowStageIDCommand = db.GetStoredProcCommand("GetWorkflowStageByWorkflowStageID");
           // Here the name starts with a capital W, matching the case in the mapper below; the
           // search factory uses a lowercase "workflowStageID".
           db.AddInParameter(getWorkflowStageByWorkflowStageIDCommand, "WorkflowStageID", DbType.Int32, WorkflowStageID);
            return getWorkflowStageByWorkflowStageIDCommand;
        }
       
        /// <summary>
        /// Maps the name of a DB parameter to a business entity property name.
        /// </summary>
        /// <param name="dbParameter">Name of the DB parameter.</param>
        /// <returns>A business entity property name.</returns>
        public string MapDbParameterToBusinessEntityProperty(string dbParameter)
        {
            // The match is case sensitive, so "workflowStageID" would throw.
            switch (dbParameter)
            {
                case "WorkflowStageID":
                    return "WorkflowStageID";
                default:
                    throw new ArgumentException(string.Format(CultureInfo.CurrentCulture, GenericResources.InvalidParameterName), dbParameter);
            }

        }
    }
}
