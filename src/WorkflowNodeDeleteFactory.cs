/*
 * Builds the command for the DeleteWorkflowNode stored procedure with the node key as its single
 * parameter, and maps that name back for the repository's validation-error handling.
 * WorkflowNodeRepository.Remove uses it. Only the exact name WorkflowNodeID is accepted; anything
 * else throws.
 */
using System;
using System.Data.Common;
using Microsoft.Practices.EnterpriseLibrary.Data;
using BraveNor.LIMS.DAL.DataAccess.Generic;

namespace BraveNor.LIMS.DAL.DataAccess 
{
	internal sealed class WorkflowNodeDeleteFactory : IDeleteFactory<Int32>, IDbToBusinessEntityNameMapper
	{
		public DbCommand ConstructDeleteCommand(Database db, Int32 WorkflowNodeID)
		{
			DbCommand dbCommand = db.GetStoredProcCommand("DeleteWorkflowNode");
			
			db.AddInParameter(dbCommand, "WorkflowNodeID", System.Data.DbType.Int32, WorkflowNodeID);
			return dbCommand;
		}
		
		public string MapDbParameterToBusinessEntityProperty(string dbParameter)
		{
            if (dbParameter == "WorkflowNodeID")
            {
                return "WorkflowNodeID";
            }
			throw new ArgumentException(string.Format(System.Globalization.CultureInfo.CurrentCulture, GenericResources.InvalidParameterName), dbParameter);
		}
	}
}
