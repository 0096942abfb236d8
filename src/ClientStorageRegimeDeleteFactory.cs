/*
 * Builds the command that deletes one client storage regime by its integer key and maps that
 * command's single parameter name back, throwing ArgumentException for any other name.
 */
using System;
using System.Data;
using System.Data.Common;
using System.Globalization;
using BraveNor.LIMS.DAL.DataAccess.Generic;
using Microsoft.Practices.EnterpriseLibrary.Data;

namespace BraveNor.LIMS.DAL.DataAccess
{
	internal sealed class ClientStorageRegimeDeleteFactory : IDeleteFactory<int>, IDbToBusinessEntityNameMapper
	{
		public DbCommand ConstructDeleteCommand(Database db, int clientStorageConfigurationID)
		{
			DbCommand storedProcCommand = db.GetStoredProcCommand("DeleteClientStorageRegime");
			// The incoming key, whatever its argument name, is sent as clientStorageRegimeID, the
			// one name the mapper below accepts.
			db.AddInParameter(storedProcCommand, "clientStorageRegimeID", DbType.Int32, clientStorageConfigurationID);
			return storedProcCommand;
		}

		public string MapDbParameterToBusinessEntityProperty(string dbParameter)
		{
			if (dbParameter == "clientStorageRegimeID")
			{
				return "clientStorageRegimeID";
			}
			throw new ArgumentException(string.Format(CultureInfo.CurrentCulture, GenericResources.InvalidParameterName, new object[0]), dbParameter);
		}
	}
}
