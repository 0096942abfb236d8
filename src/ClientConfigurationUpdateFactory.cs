/*
 * Turns a ClientConfiguration into a call to the UpdateClientConfiguration stored procedure,
 * sending every property, including the key, as an input parameter. Unlike the insert factory, it
 * has no output parameter and no method for copying an ID back. The repository's Save passes this
 * factory to the generic base Save. On a SQL error, Save uses
 * MapDbParameterToBusinessEntityProperty to name the property the procedure rejected.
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
	internal class ClientConfigurationUpdateFactory : IUpdateFactory<ClientConfiguration>, IDbToBusinessEntityNameMapper
	{		
		public DbCommand ConstructUpdateCommand(Database db,ClientConfiguration clientConfiguration)
		{
		  DbCommand command = db.GetStoredProcCommand("UpdateClientConfiguration");
		  // Here the ID is an input, not an output as in the insert factory, so it must already
		  // hold the value the procedure expects for the row being updated.
		  db.AddInParameter(command, "clientConfigurationID", DbType.Int32, clientConfiguration.ClientConfigurationID);
		  db.AddInParameter(command, "clientConfigTypeID", DbType.Int32, clientConfiguration.ClientConfigTypeID);
		  db.AddInParameter(command, "clientID", DbType.Int32, clientConfiguration.ClientID);
		  // Null strings and nullable dates without a value use the overload that carries no
		  // value. The parameter is still declared, so the command always has the same nine
		  // parameters, whatever the entity holds.
		  if (clientConfiguration.Key == null)
		  {
			db.AddInParameter(command, "key", DbType.String);
		  }
		  else 
		  {
		    db.AddInParameter(command, "key", DbType.String, clientConfiguration.Key);
		  }
		  if (clientConfiguration.Value == null)
		  {
			db.AddInParameter(command, "value", DbType.String);
		  }
		  else 
		  {
		    db.AddInParameter(command, "value", DbType.String, clientConfiguration.Value);
		  }
		  // CreatedBy and CreatedOn are sent on update as well, with whatever values the entity
		  // currently holds.
		  if (clientConfiguration.CreatedBy == null)
		  {
			db.AddInParameter(command, "createdBy", DbType.String);
		  }
		  else 
		  {
		    db.AddInParameter(command, "createdBy", DbType.String, clientConfiguration.CreatedBy);
		  }
		  if (!clientConfiguration.CreatedOn.HasValue)
		  {
			db.AddInParameter(command, "createdOn", DbType.DateTime);
		  }
		  else 
		  {
		    db.AddInParameter(command, "createdOn", DbType.DateTime, clientConfiguration.CreatedOn);
		  }
		  if (clientConfiguration.LastUpdatedBy == null)
		  {
			db.AddInParameter(command, "lastUpdatedBy", DbType.String);
		  }
		  else 
		  {
		    db.AddInParameter(command, "lastUpdatedBy", DbType.String, clientConfiguration.LastUpdatedBy);
		  }
		  if (!clientConfiguration.LastUpdatedOn.HasValue)
		  {
			db.AddInParameter(command, "lastUpdatedOn", DbType.DateTime);
		  }
		  else 
		  {
		    db.AddInParameter(command, "lastUpdatedOn", DbType.DateTime, clientConfiguration.LastUpdatedOn);
		  }
		  return command;
		}

		/// <summary>
		/// Uses the same nine-name mapping as the insert factory. Any other name throws
		/// ArgumentException, which then surfaces from the repository's error handler instead of a
		/// validation exception.
		/// </summary>
		public string MapDbParameterToBusinessEntityProperty(string dbParameter)
		{
			switch(dbParameter)
			{
				case "clientConfigurationID":
					return "ClientConfigurationID";
				case "clientConfigTypeID":
					return "ClientConfigTypeID";
				case "clientID":
					return "ClientID";
				case "key":
					return "Key";
				case "value":
					return "Value";
				case "createdBy":
					return "CreatedBy";
				case "createdOn":
					return "CreatedOn";
				case "lastUpdatedBy":
					return "LastUpdatedBy";
				case "lastUpdatedOn":
					return "LastUpdatedOn";
				default:
					throw new ArgumentException(String.Format(CultureInfo.CurrentCulture, GenericResources.InvalidParameterName), dbParameter);
			}
		}
	}
}
