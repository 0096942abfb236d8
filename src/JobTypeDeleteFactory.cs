/*
 * Builds the DeleteJobType stored procedure command for one job type ID, used by the repository's
 * Remove. Its name mapping lets HandleSqlException name the field in a validation error.
 */
#region

using System;
using System.Data;
using System.Data.Common;
using BraveNor.LIMS.DAL.BusinessEntities;
using Microsoft.Practices.EnterpriseLibrary.Data;
using BraveNor.LIMS.DAL.DataAccess.Generic;

#endregion

namespace BraveNor.LIMS.DAL.DataAccess
{
	internal sealed class JobTypeDeleteFactory : IDeleteFactory<int>
	{
		public DbCommand ConstructDeleteCommand(Database db, int jobTypeID)
		{
			var storedProcCommand = db.GetStoredProcCommand("DeleteJobType");
			db.AddInParameter(storedProcCommand, "jobTypeID", DbType.Int32, jobTypeID);
			return storedProcCommand;
		}

		public string MapDbParameterToBusinessEntityProperty(string dbParameter)
		{
			switch (dbParameter)
			{
				// The only known name maps to itself; any other name throws ArgumentException.
				case "jobTypeID":
					return "jobTypeID";
				default:
					throw new ArgumentException(dbParameter);
			}
		}
	}
}
