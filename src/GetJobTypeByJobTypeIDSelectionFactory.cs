/*
 * Builds the GetJobTypeByJobTypeID stored procedure command, with the job type ID as its single
 * Int32 input parameter.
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
	internal sealed class GetJobTypeByJobTypeIDSelectionFactory : ISelectionFactory<int>
	{
		public DbCommand ConstructSelectCommand(Database db, int jobTypeID)
		{
			var storedProcCommand = db.GetStoredProcCommand("GetJobTypeByJobTypeID");
			// This name must be the same one the mapping below recognises.
			db.AddInParameter(storedProcCommand, "jobTypeID", DbType.Int32, jobTypeID);
			return storedProcCommand;
		}

		public string MapDbParameterToBusinessEntityProperty(string dbParameter)
		{
			switch (dbParameter)
			{
				// The only parameter name maps to itself, and any other name throws
				// ArgumentException.
				case "jobTypeID":
					return "jobTypeID";
				default:
					throw new ArgumentException(dbParameter);
			}
		}
	}
}
