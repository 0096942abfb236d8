/*
 * Builds the DeleteWorkflowNodeLabel stored-procedure command for a single label ID. It also maps
 * that procedure's only parameter back to its property name when the repository reports a
 * validation error.
 */
namespace BraveNor.LIMS.DAL.DataAccess
{
    using System;
    using System.Data;
    using System.Data.Common;
    using System.Globalization;
    using Microsoft.Practices.EnterpriseLibrary.Data;
    using BraveNor.LIMS.DAL.DataAccess.Generic;

    internal sealed class WorkflowNodeLabelDeleteFactory : IDeleteFactory<int>, IDbToBusinessEntityNameMapper
    {
        public DbCommand ConstructDeleteCommand(Database db, int WorkflowNodeLabelID)
        {
            DbCommand dbCommand = db.GetStoredProcCommand("DeleteWorkflowNodeLabel");

            // Unlike the other factories, this parameter name is PascalCase, and the mapper's
            // single case label uses the same spelling.
            db.AddInParameter(dbCommand, "WorkflowNodeLabelID", DbType.Int32, WorkflowNodeLabelID);

            return dbCommand;
        }

        public string MapDbParameterToBusinessEntityProperty(string dbParameter)
        {
            switch (dbParameter)
            {
                case "WorkflowNodeLabelID":
                    return "WorkflowNodeLabelID";
                default:
                    throw new ArgumentException(string.Format(CultureInfo.CurrentCulture, GenericResources.InvalidParameterName), dbParameter);
            }
        }
    }
}
