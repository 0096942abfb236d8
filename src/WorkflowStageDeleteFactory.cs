using BraveNor.LIMS.DAL.DataAccess.Generic;
using Microsoft.Practices.EnterpriseLibrary.Data;
using System;
using System.Data;
using System.Data.Common;
using System.Globalization;

namespace BraveNor.LIMS.DAL.DataAccess
{
    /// <summary>
    /// Constructs DbCommand for deleting a WorkflowStage object.
    /// </summary>
    internal sealed class WorkflowStageDeleteFactory : IDeleteFactory<int>, IDbToBusinessEntityNameMapper
    {
        /// <summary>
        /// Constructs DbCommand for deleting a WorkflowStage object.
        /// </summary>
        /// <param name="db">Database object on which the delete command will be executed.</param>
		/// <param name="WorkflowStageID">Value for WorkflowStageID of WorkflowStage to delete</param>
        /// <returns>DbCommand that can be used for deleting WorkflowStage.</returns>
        public DbCommand ConstructDeleteCommand(Database db, int WorkflowStageID)
        {
            // Deletes one stage by key; the command is only built here, and the caller runs it and
            // handles the result.
            DbCommand deleteWorkflowStageCommand = db.GetStoredProcCommand("DeleteWorkflowStage");
            // The capital-W name must match the case in the mapper below.
            db.AddInParameter(deleteWorkflowStageCommand, "WorkflowStageID", DbType.Int32, WorkflowStageID);
            return deleteWorkflowStageCommand;
        }

        /// <summary>
        /// Maps the name of a DB parameter to a business entity property name.
        /// </summary>
        /// <param name="dbParameter">Name of the DB parameter.</param>
        /// <returns>A business entity property name.</returns>
        public string MapDbParameterToBusinessEntityProperty(string dbParameter)
        {
            // The match is case sensitive, so only "WorkflowStageID" maps.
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
