/*
 * Builds the command for the DeleteWorkflowNodeCustom stored procedure, with the node key as its
 * only parameter, and maps that parameter name for error reporting.
 * WorkflowNodeRepository.RemoveCustom uses this factory, while Remove uses the plain delete
 * factory.
 */
using System;
using System.Data.Common;
using Microsoft.Practices.EnterpriseLibrary.Data;
using BraveNor.LIMS.DAL.DataAccess.Generic;

namespace BraveNor.LIMS.DAL.DataAccess 
{
	internal sealed class WorkflowNodeDeleteCustomFactory : IDeleteFactory<Int32>, IDbToBusinessEntityNameMapper
	{
		public DbCommand ConstructDeleteCommand(Database db, Int32 WorkflowNodeID)
		{
			DbCommand dbCommand = db.GetStoredProcCommand("DeleteWorkflowNodeCustom");

			db.AddInParameter(dbCommand, "workflowNodeID", System.Data.DbType.Int32, WorkflowNodeID);

			return dbCommand;
		}
		public string MapDbParameterToBusinessEntityProperty(string dbParameter)
		{
            if (dbParameter == "workflowNodeID")
            {
                return "workflowNodeID";
            }
            throw new ArgumentException(string.Format(System.Globalization.CultureInfo.CurrentCulture, GenericResources.InvalidParameterName), dbParameter);
		}
	}
}
