/*
 * Turns a CoalType into a call to the InsertCoalType stored procedure, then copies the key the
 * procedure returned into the entity. ConstructInsertCommand declares the key as an output
 * parameter. SetNewID must be given the same command after it has executed, since that parameter
 * is the only place the new key appears. The name mapper translates parameter names in
 * procedure-raised validation errors to CoalType property names.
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
	internal sealed class CoalTypeInsertFactory : IInsertFactory<CoalType>, IDbToBusinessEntityNameMapper
	{		
		public DbCommand ConstructInsertCommand(Database db,CoalType coalType)
		{
		  DbCommand command = db.GetStoredProcCommand("InsertCoalType");
		  // LocationID is sent directly without any null branch, unlike the optional fields that
		  // follow.
		  db.AddInParameter(command, "locationID", DbType.Int32, coalType.LocationID);
		  if (coalType.CoalTypeName == null)
		  {
			db.AddInParameter(command, "coalTypeName", DbType.String);
		  }
		  else 
		  {
		    db.AddInParameter(command, "coalTypeName", DbType.String, coalType.CoalTypeName);
		  }
		  if (coalType.CoalTypeDescription == null)
		  {
			db.AddInParameter(command, "coalTypeDescription", DbType.String);
		  }
		  else 
		  {
		    db.AddInParameter(command, "coalTypeDescription", DbType.String, coalType.CoalTypeDescription);
		  }
		  // Active and Flags are nullable value types, so HasValue decides between the overload
		  // without a value and the one carrying it. The parameter is declared in both cases.
		  if (!coalType.Active.HasValue)
		  {
			db.AddInParameter(command, "active", DbType.Boolean);
		  }
		  else 
		  {
		    db.AddInParameter(command, "active", DbType.Boolean, coalType.Active);
		  }
		  if (!coalType.Flags.HasValue)
		  {
			db.AddInParameter(command, "flags", DbType.Int32);
		  }
		  else 
		  {
		    db.AddInParameter(command, "flags", DbType.Int32, coalType.Flags);
		  }
		  if (!coalType.CreatedOn.HasValue)
		  {
			db.AddInParameter(command, "createdOn", DbType.DateTime);
		  }
		  else 
		  {
		    db.AddInParameter(command, "createdOn", DbType.DateTime, coalType.CreatedOn);
		  }
		  if (coalType.CreatedBy == null)
		  {
			db.AddInParameter(command, "createdBy", DbType.String);
		  }
		  else 
		  {
		    db.AddInParameter(command, "createdBy", DbType.String, coalType.CreatedBy);
		  }
		  if (!coalType.LastUpdatedOn.HasValue)
		  {
			db.AddInParameter(command, "lastUpdatedOn", DbType.DateTime);
		  }
		  else 
		  {
		    db.AddInParameter(command, "lastUpdatedOn", DbType.DateTime, coalType.LastUpdatedOn);
		  }
		  if (coalType.LastUpdatedBy == null)
		  {
			db.AddInParameter(command, "lastUpdatedBy", DbType.String);
		  }
		  else 
		  {
		    db.AddInParameter(command, "lastUpdatedBy", DbType.String, coalType.LastUpdatedBy);
		  }
		  // Here the output key is added last, while the client configuration insert adds it
		  // first. Stored-procedure parameters are matched by name, so their position in the
		  // collection does not matter.
		  db.AddOutParameter(command, "coalTypeID", DbType.Int32, coalType.CoalTypeID);
		  return command;
		}

		public void SetNewID(Database db, DbCommand command, CoalType coalType)
		{
			// The cast throws InvalidCastException unless GetParameterValue returns a boxed int.
			int lastInsertedID = (int)db.GetParameterValue(command, "coalTypeID");
			coalType.CoalTypeID = lastInsertedID;
		}

		public string MapDbParameterToBusinessEntityProperty(string dbParameter)
		{
			// Ten parameter names map to their Pascal-case CoalType properties, for example flags
			// becomes Flags. Anything else throws ArgumentException.
			switch(dbParameter)
			{
				case "coalTypeID":
					return "CoalTypeID";
				case "locationID":
					return "LocationID";
				case "coalTypeName":
					return "CoalTypeName";
				case "coalTypeDescription":
					return "CoalTypeDescription";
				case "active":
					return "Active";
				case "flags":
					return "Flags";
				case "createdOn":
					return "CreatedOn";
				case "createdBy":
					return "CreatedBy";
				case "lastUpdatedOn":
					return "LastUpdatedOn";
				case "lastUpdatedBy":
					return "LastUpdatedBy";
				default:
					throw new ArgumentException(string.Format(CultureInfo.CurrentCulture, GenericResources.InvalidParameterName), dbParameter);
			}
		}
	}
}
