/*
 * Builds the DeleteTask stored procedure command for one Task id and maps its single parameter
 * name, TaskID, back to the Task property of the same name. Any other name throws
 * ArgumentException.
 */
using System;
using System.Data.Common;
using System.Globalization;
using BraveNor.LIMS.DAL.DataAccess.Generic;
using Microsoft.Practices.EnterpriseLibrary.Data;

namespace BraveNor.LIMS.DAL.DataAccess
{
	internal sealed class TaskDeleteFactory :
		IDeleteFactory<int>,
		IDbToBusinessEntityNameMapper
	{
		#region IDeleteTaskFactory implementation

		public DbCommand ConstructDeleteCommand(Database db,
												int TaskID)
		{
			DbCommand command = db.GetStoredProcCommand("DeleteTask");
			// This parameter name must stay identical to the one the mapper accepts.
			db.AddInParameter(command, "TaskID", System.Data.DbType.Int32, TaskID);
			return command;
		}

		public String MapDbParameterToBusinessEntityProperty(string dbParameter)
		{
			if(dbParameter == "TaskID")
			{
				return "TaskID";
			}
			throw new ArgumentException(
				string.Format(CultureInfo.CurrentCulture,
							  GenericResources.InvalidParameterName),
				dbParameter);
		}
		#endregion
	}

}
