/*
 * Builds the stored-procedure command that deletes one client storage configuration by its integer
 * key, and maps that command's single parameter name back to a name for callers.
 */
using System;
using System.Data;
using System.Data.Common;
using System.Globalization;
using BraveNor.LIMS.DAL.DataAccess.Generic;
using Microsoft.Practices.EnterpriseLibrary.Data;

namespace BraveNor.LIMS.DAL.DataAccess
{
	internal sealed class ClientStorageConfigurationDeleteFactory : IDeleteFactory<int>, IDbToBusinessEntityNameMapper
	{
		public DbCommand ConstructDeleteCommand(Database db, int clientStorageConfigurationID)
		{
			DbCommand storedProcCommand = db.GetStoredProcCommand("DeleteClientStorageConfiguration");
			db.AddInParameter(storedProcCommand, "clientStorageConfigurationID", DbType.Int32, clientStorageConfigurationID);
			return storedProcCommand;
		}

		public string MapDbParameterToBusinessEntityProperty(string dbParameter)
		{
			if (dbParameter == "clientStorageConfigurationID")
			{
				return "clientStorageConfigurationID";
			}
			// Any name other than the one parameter this command adds throws ArgumentException,
			// with the rejected name as the exception's parameter name.
			throw new ArgumentException(string.Format(CultureInfo.CurrentCulture, GenericResources.InvalidParameterName, new object[0]), dbParameter);
		}
	}
}
