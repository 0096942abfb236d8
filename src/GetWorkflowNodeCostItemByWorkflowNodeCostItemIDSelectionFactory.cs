/*
 * Builds the command for the procedure that fetches one WorkflowNodeCostItem by its key. The
 * mapper translates the procedure's parameter name into a property name for error reporting.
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

internal sealed class GetWorkflowNodeCostItemByWorkflowNodeCostItemIDSelectionFactory : ISelectionFactory<int>, IDbToBusinessEntityNameMapper
        
    {
        public DbCommand ConstructSelectCommand(Database db, Int32 WorkflowNodeCostItemID)
        {
            DbCommand dbCommand = db.GetStoredProcCommand("GetWorkflowNodeCostItemByWorkflowNodeCostItemID");
            // The key is always sent as a non-null Int32. An ID that matches no row is not treated
            // specially here; it simply leads to an empty result.
            db.AddInParameter(dbCommand, "WorkflowNodeCostItemID", DbType.Int32, WorkflowNodeCostItemID);
            return dbCommand;
        }

        public string MapDbParameterToBusinessEntityProperty(string dbParameter)
        {
            // Only "WorkflowNodeCostItemID" maps, to a property of the same name; any other name
            // throws ArgumentException.
            switch (dbParameter)
            {
                case "WorkflowNodeCostItemID":
                    return "WorkflowNodeCostItemID";
                default:
                    throw new ArgumentException(string.Format(CultureInfo.CurrentCulture, GenericResources.InvalidParameterName, new object[0]), dbParameter);
            }
        }
    }
}
