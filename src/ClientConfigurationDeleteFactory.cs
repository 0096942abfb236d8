/*
 * Builds the stored-procedure command that deletes one client configuration by its integer key. It
 * also maps that command's single parameter name back to a name the repository can report when the
 * procedure raises a validation error.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Globalization;
using Microsoft.Practices.EnterpriseLibrary.Data;
using BraveNor.LIMS.DAL.BusinessEntities;
using System.Data.Common;
using BraveNor.LIMS.DAL.DataAccess.Generic;

namespace BraveNor.LIMS.DAL.DataAccess
{
	internal sealed class ClientConfigurationDeleteFactory : IDeleteFactory<int>, IDbToBusinessEntityNameMapper
	{		
		public DbCommand ConstructDeleteCommand(Database db,int ClientConfigurationID)
		{
		  DbCommand command = db.GetStoredProcCommand("DeleteClientConfiguration");
		  db.AddInParameter(command, "clientConfigurationID", DbType.Int32, ClientConfigurationID);
		  return command;
		}

		public string MapDbParameterToBusinessEntityProperty(string dbParameter)
		{
			switch(dbParameter)
			{
				// Only this exact, case-sensitive name is recognised. Any other name throws
				// ArgumentException, and inside the repository's error handler that exception
				// would surface in place of a validation exception.
				case "clientConfigurationID":
					return "clientConfigurationID";
				default:
					throw new ArgumentException(String.Format(CultureInfo.CurrentCulture, GenericResources.InvalidParameterName), dbParameter);
			}
		}
	}
}
