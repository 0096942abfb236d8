/*
 * Builds the command that runs the GetWorkflowNodeByWorkflowNodeID stored procedure with the
 * single integer key. It also maps that parameter name back to the entity property, so
 * WorkflowNodeRepository can report a database validation error against the right property.
 */
using System;
using System.Data.Common;
using Microsoft.Practices.EnterpriseLibrary.Data;
using BraveNor.LIMS.DAL.DataAccess.Generic;

namespace BraveNor.LIMS.DAL.DataAccess 
{
	internal sealed class GetWorkflowNodeByWorkflowNodeIDSelectionFactory : ISelectionFactory<Int32>, IDbToBusinessEntityNameMapper
	{
		public DbCommand ConstructSelectCommand(Database db, Int32 WorkflowNodeID)
		{
			DbCommand dbCommand = db.GetStoredProcCommand("GetWorkflowNodeByWorkflowNodeID");
			
			db.AddInParameter(dbCommand, "WorkflowNodeID", System.Data.DbType.Int32, WorkflowNodeID);
			
			return dbCommand;
		}
		
		public string MapDbParameterToBusinessEntityProperty(string dbParameter)
		{
            if (dbParameter == "WorkflowNodeID")
            {
                return "WorkflowNodeID";
            }
			// Matching is exact and case-sensitive; any other name throws.
			throw new ArgumentException(string.Format(System.Globalization.CultureInfo.CurrentCulture, GenericResources.InvalidParameterName), dbParameter);
		}

	}	
}
