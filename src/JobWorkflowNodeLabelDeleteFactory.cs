/*
 * Builds the command that deletes one job workflow node label by its ID through the
 * DeleteJobWorkflowNodeLabel procedure, and maps that single parameter name back to the property
 * for error reporting.
 */
using System;
using System.Data;
using System.Data.Common;
using System.Data.SqlClient;
using Microsoft.Practices.EnterpriseLibrary.Data;
using System.Globalization;
using BraveNor.LIMS.DAL.BusinessEntities;
using BraveNor.LIMS.DAL.DataAccess.Generic;

namespace BraveNor.LIMS.DAL.DataAccess
{
	internal sealed class JobWorkflowNodeLabelDeleteFactory : IDeleteFactory<Int32>, IDbToBusinessEntityNameMapper
	{
		public JobWorkflowNodeLabelDeleteFactory()
		{
		}

		#region IDeleteFactory<int> Members

		public DbCommand ConstructDeleteCommand(Database db, Int32 JobWorkflowNodeLabelID)
		{
			DbCommand command = db.GetStoredProcCommand("DeleteJobWorkflowNodeLabel");
			db.AddInParameter(command, "JobWorkflowNodeLabelID", DbType.Int32, JobWorkflowNodeLabelID);
			return command;
		}

		#endregion

		#region IDbToBusinessEntityNameMapper Members

		public string MapDbParameterToBusinessEntityProperty(string dbParameter)
		{
			switch (dbParameter)
			{
				// The key is capitalized here to match the parameter added above, while the insert
				// and update factories use a lower-case first letter.
				case "JobWorkflowNodeLabelID":
					return "JobWorkflowNodeLabelID";
				default:
					throw new ArgumentException(String.Format(CultureInfo.CurrentCulture, GenericResources.InvalidParameterName), dbParameter);
			}
		}

		#endregion
	}
}
