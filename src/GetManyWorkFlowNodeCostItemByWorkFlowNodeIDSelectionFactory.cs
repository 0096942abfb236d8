/*
 * Builds the command for GetManyWorkflowNodeCostItemByWorkflowNodeID, passing the caller's string
 * as its only parameter. The mapper turns that parameter name back into the property name used
 * when validation errors are reported.
 */
namespace BraveNor.LIMS.DAL.DataAccess
{
    using BraveNor.LIMS.DAL.DataAccess.Generic;
using BraveNor.LIMS.DAL.BusinessEntities;
using Microsoft.Practices.EnterpriseLibrary.Data;
using System;
using System.Data;
using System.Data.Common;
using System.Globalization;

internal sealed class GetManyWorkFlowNodeCostItemByWorkFlowNodeIDSelectionFactory : ISelectionFactory<string>, IDbToBusinessEntityNameMapper
        
    {
        public DbCommand ConstructSelectCommand(Database db, String workflowNodeID)
        {
            DbCommand dbCommand = db.GetStoredProcCommand("GetManyWorkflowNodeCostItemByWorkflowNodeID");
            // The whole string is passed as a single DbType.String value. This code neither splits
            // nor checks it, so what counts as a valid list of IDs is decided by the procedure.
            db.AddInParameter(dbCommand, "workflowNodeIDs", DbType.String, workflowNodeID);
            return dbCommand;
        }

        public string MapDbParameterToBusinessEntityProperty(string dbParameter)
        {
            // Matching is exact and case-sensitive: only "workflowNodeIDs" maps (to
            // "WorkflowNodeIDs"), and any other name throws ArgumentException.
            switch (dbParameter)
            {
                case "workflowNodeIDs":
                    return "WorkflowNodeIDs";
                default:
                    throw new ArgumentException(string.Format(CultureInfo.CurrentCulture, GenericResources.InvalidParameterName, new object[0]), dbParameter);
            }
        }
    }
}
