/*
 * Builds the command that deletes one workflow node cost item by id through
 * DeleteWorkflowNodeCostItem. It also translates that one parameter name back to the entity
 * property when the database reports an error on it.
 */
using System;
using System.Globalization;
using System.Data;
using System.Data.Common;

using Microsoft.Practices.EnterpriseLibrary.Data;


namespace BraveNor.LIMS.DAL.DataAccess
{
    internal sealed class WorkflowNodeCostItemDeleteFactory : IDeleteFactory<Int32>
    {
        #region WorkflowNodeCostItemDeleteFactory()
        public WorkflowNodeCostItemDeleteFactory()
        {
        }
        #endregion

        #region ConstructDeleteCommand(Database db, Int32 WorkflowNodeCostItemID)
        public DbCommand ConstructDeleteCommand(Database db, Int32 WorkflowNodeCostItemID)
        {
            DbCommand dbCommand = db.GetStoredProcCommand("DeleteWorkflowNodeCostItem");
            {
                // Only the key is sent, so the delete depends on no other field of the item.
                db.AddInParameter(dbCommand, "WorkflowNodeCostItemID", DbType.Int32, WorkflowNodeCostItemID);
            }
            return dbCommand;
        }
        #endregion

        #region MapDbParameterToBusinessEntityProperty(String dbParameter)
        public string MapDbParameterToBusinessEntityProperty(string dbParameter)
        {
            // Exact, case-sensitive match on WorkflowNodeCostItemID; anything else throws
            // ArgumentException.
            switch (dbParameter)
            {
                case "WorkflowNodeCostItemID": return "WorkflowNodeCostItemID";
            }
            throw new ArgumentException(String.Format(CultureInfo.CurrentCulture, BraveNor.LIMS.DAL.DataAccess.Generic.GenericResources.InvalidParameterName), dbParameter);
        }
        #endregion

    }
}
