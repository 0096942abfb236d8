/*
 * Builds the command that fetches one workflow node label by its id through
 * GetWorkflowNodeLabelByWorkflowNodeLabelID. It also maps that command's one parameter name back
 * to the entity property.
 */
using System;
using System.Globalization;
using System.Data;
using System.Data.Common;

using Microsoft.Practices.EnterpriseLibrary.Data;


namespace BraveNor.LIMS.DAL.DataAccess
{
    internal sealed class GetWorkflowNodeLabelByWorkflowNodeLabelIDSelectionFactory : ISelectionFactory<Int32>
    {
        #region GetWorkflowNodeLabelByWorkflowNodeLabelIDSelectionFactory()
        public GetWorkflowNodeLabelByWorkflowNodeLabelIDSelectionFactory()
        {
        }
        #endregion

        #region ConstructSelectCommand(Database db, Int32 WorkflowNodeLabelID)
        public DbCommand ConstructSelectCommand(Database db, Int32 WorkflowNodeLabelID)
        {
            DbCommand dbCommand = db.GetStoredProcCommand("GetWorkflowNodeLabelByWorkflowNodeLabelID");
            {
                // The parameter name here is WorkflowNodeLabelID in PascalCase, and the switch
                // below must use the same spelling to recognise it.
                db.AddInParameter(dbCommand, "WorkflowNodeLabelID", DbType.Int32, WorkflowNodeLabelID);
            }
            return dbCommand;
        }
        #endregion

        #region MapDbParameterToBusinessEntityProperty(String dbParameter)
        public string MapDbParameterToBusinessEntityProperty(string dbParameter)
        {
            switch (dbParameter)
            {
                case "WorkflowNodeLabelID": return "WorkflowNodeLabelID";
            }
            // GenericResources is written with its full namespace because this file does not
            // import the Generic namespace.
            throw new ArgumentException(String.Format(CultureInfo.CurrentCulture, BraveNor.LIMS.DAL.DataAccess.Generic.GenericResources.InvalidParameterName), dbParameter);
        }
        #endregion

    }
}
