/*
 * Builds the GetJobTypeByLocationID stored procedure command, with the location ID as its one
 * Int32 input parameter.
 */
#region

using Microsoft.Practices.EnterpriseLibrary.Data;
using System;
using System.Data;
using System.Data.Common;
using BraveNor.LIMS.DAL.BusinessEntities;
using BraveNor.LIMS.DAL.DataAccess.Generic;

#endregion

namespace BraveNor.LIMS.DAL.DataAccess
{
	internal sealed class GetJobTypeByLocationIDSelectionFactory : ISelectionFactory<int>
	{
		public DbCommand ConstructSelectCommand(Database db, int locationID)
		{
			var storedProcCommand = db.GetStoredProcCommand("GetJobTypeByLocationID");
			db.AddInParameter(storedProcCommand, "locationID", DbType.Int32, locationID);
			return storedProcCommand;
		}

		public string MapDbParameterToBusinessEntityProperty(string dbParameter)
		{
			switch (dbParameter)
			{
				// The only parameter name maps to itself, so a validation error that names it
				// keeps that name; any other name throws ArgumentException.
				case "locationID":
					return "locationID";
				default:
					throw new ArgumentException(dbParameter);
			}
		}
	}
}
