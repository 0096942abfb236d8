/*
 * Turns a ClientConfiguration into a call to the InsertClientConfiguration stored procedure, then
 * copies the key the procedure returned into the entity. The repository's Add hands this factory
 * to the generic base Add, which builds the command with ConstructInsertCommand and runs it.
 * SetNewID has to receive that same executed command, because the new ID exists only in its output
 * parameter. The name mapper lets validation errors raised by the procedure be reported against
 * ClientConfiguration property names.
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
	internal sealed class ClientConfigurationInsertFactory : IInsertFactory<ClientConfiguration>, IDbToBusinessEntityNameMapper
	{		
		public DbCommand ConstructInsertCommand(Database db,ClientConfiguration clientConfiguration)
		{
		  DbCommand command = db.GetStoredProcCommand("InsertClientConfiguration");
		  // The ID is registered as an output parameter, so the procedure fills it in and SetNewID
		  // reads it back afterwards.
		  db.AddOutParameter(command, "clientConfigurationID", DbType.Int32, clientConfiguration.ClientConfigurationID);
		  db.AddInParameter(command, "clientID", DbType.Int32, clientConfiguration.ClientID);
		  db.AddInParameter(command, "clientConfigTypeID", DbType.Int32, clientConfiguration.ClientConfigTypeID);
		  // Each optional property takes one of two branches. A null string, or a nullable date
		  // without a value, goes through the overload that carries no value; otherwise the value
		  // is passed. Either way the parameter is declared, so the command always lists the same
		  // nine parameters.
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
		  if (clientConfiguration.CreatedBy == null)
		  {
			db.AddInParameter(command, "createdBy", DbType.String);
		  }
		  else 
		  {
		    db.AddInParameter(command, "createdBy", DbType.String, clientConfiguration.CreatedBy);
		  }
		  // CreatedOn and LastUpdatedOn are nullable value types, so HasValue rather than a null
		  // check chooses the branch.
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

		public void SetNewID(Database db, DbCommand command, ClientConfiguration ClientConfiguration)
		{
			// GetParameterValue returns an object. The cast throws InvalidCastException unless
			// that object is a boxed int.
			int lastInsertedID = (int)db.GetParameterValue(command, "clientConfigurationID");
			ClientConfiguration.ClientConfigurationID = lastInsertedID;
		}

		public string MapDbParameterToBusinessEntityProperty(string dbParameter)
		{
			// Maps the camel-case names used for procedure parameters to the entity's Pascal-case
			// property names, for example value becomes Value. A name outside these nine throws
			// ArgumentException.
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
