/*
 * Builds the DeleteLocation stored-procedure call for one location ID and serves as the error-name
 * mapper for it. Only locationID is mapped; any other name throws RepositoryFailureException.
 */
using System;
using Microsoft.Practices.EnterpriseLibrary.Data;
using System.Data;
using System.Data.Common;
using System.Data.SqlClient;
using BraveNor.LIMS.DAL.BusinessEntities;
using BraveNor.LIMS.DAL.DataAccess;
using BraveNor.LIMS.DAL;

namespace BraveNor.LIMS.DAL.DataAccess
{
	internal sealed class LocationDeleteFactory : 
		IDeleteFactory<int>,
		IDbToBusinessEntityNameMapper
	{
		public LocationDeleteFactory(){}
		/// <summary>
		/// The ID is the only input. Which rows go away is decided by DeleteLocation.
		/// </summary>
		public System.Data.Common.DbCommand ConstructDeleteCommand(Microsoft.Practices.EnterpriseLibrary.Data.Database db, int locationID)
		{
			System.Data.Common.DbCommand cmd = db.GetStoredProcCommand("DeleteLocation");
			db.AddInParameter(cmd, "locationID", System.Data.DbType.Int32, locationID);
			return cmd;
		}

		public string MapDbParameterToBusinessEntityProperty(string dbParameter)
		{
			switch(dbParameter)
			{
				case "locationID":
					return "locationID";
				default:
					throw new RepositoryFailureException(dbParameter);
			}
		}
	}
}
