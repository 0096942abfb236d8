/*
 * Builds the command that fetches workflow node labels for a set of node ids, which are passed
 * together as one string to GetManyWorkflowNodeLabelByWorkflowNodeIDs. It also maps that single
 * parameter name back to the entity property for error reporting.
 */
using System;
using System.Globalization;
using System.Data;
using System.Data.Common;

using Microsoft.Practices.EnterpriseLibrary.Data;

using BraveNor.LIMS.DAL.BusinessEntities;
using BraveNor.LIMS.DAL.DataAccess.Generic;

namespace BraveNor.LIMS.DAL.DataAccess
{
    internal sealed class GetManyWorkFlowNodeLabelByWorkFlowNodeIdsSelectionFactory : ISelectionFactory<String>
    {
        #region GetManyWorkFlowNodeLabelByWorkFlowNodeIdsSelectionFactory()
        public GetManyWorkFlowNodeLabelByWorkFlowNodeIdsSelectionFactory()
        {
        }
        #endregion

        #region ConstructSelectCommand(Database db, String workflowNodeID)
        public DbCommand ConstructSelectCommand(Database db, String workflowNodeID)
        {
            DbCommand dbCommand = db.GetStoredProcCommand("GetManyWorkflowNodeLabelByWorkflowNodeIDs");
            {
                 // The string goes in unchanged as one String parameter; no splitting or checking
                 // of the ids happens here.
                 db.AddInParameter(dbCommand, "workflowNodeIDs", DbType.String, workflowNodeID);
            }
            return dbCommand;
        }
        #endregion

        #region MapDbParameterToBusinessEntityProperty(String dbParameter)
        public string MapDbParameterToBusinessEntityProperty(string dbParameter)
        {
            // Matching is exact and case-sensitive. Only workflowNodeIDs is known, and any other
            // name throws ArgumentException.
            switch (dbParameter)
            {
                case "workflowNodeIDs": return "WorkflowNodeIDs";
            }
            throw new ArgumentException(String.Format(CultureInfo.CurrentCulture, GenericResources.InvalidParameterName), dbParameter);
        }
        #endregion

    }
}
