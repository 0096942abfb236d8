/*
 * Builds the InsertCaveat stored procedure command from a Caveat, reads back the ID it generates,
 * and maps procedure parameter names to Caveat property names. ConstructInsertCommand adds one
 * input parameter per Caveat field, then the caveatID output parameter. SetNewID only makes sense
 * after that command has been executed, because an output parameter carries no value before then.
 * The name mapper lets the repository turn a validation error that names a procedure parameter
 * into one that names a property.
 */
using System;
using System.Data;
using Microsoft.Practices.EnterpriseLibrary.Data;
using System.Data.Common;
using System.Globalization;

using BraveNor.LIMS.DAL.BusinessEntities;
using BraveNor.LIMS.DAL.DataAccess.Generic;

namespace BraveNor.LIMS.DAL.DataAccess
{
    internal sealed class CaveatInsertFactory : IDbToBusinessEntityNameMapper, IInsertFactory<Caveat>
	{
		/// <summary>
		/// Each field follows one pattern: a null reference, or a nullable without a value, takes
		/// the AddInParameter overload with no value, and otherwise the value is passed. Either way
		/// the parameter name is added, so the procedure always receives the full set.
		/// </summary>
		public DbCommand ConstructInsertCommand(Database db, Caveat caveat)
	    {
			DbCommand dbCommand = db.GetStoredProcCommand("InsertCaveat");
			
			if(caveat.CaveatCode == null)
				db.AddInParameter(dbCommand, "caveatCode", DbType.String);
			else
				db.AddInParameter(dbCommand, "caveatCode", DbType.String, caveat.CaveatCode);
			
			if(caveat.CaveatDescription == null)
				db.AddInParameter(dbCommand, "caveatDescription", DbType.String);
			else
				db.AddInParameter(dbCommand, "caveatDescription", DbType.String, caveat.CaveatDescription);
			
			if(caveat.CaveatText == null)
				db.AddInParameter(dbCommand, "caveatText", DbType.String);
			else
				db.AddInParameter(dbCommand, "caveatText", DbType.String, caveat.CaveatText);
			
			// DivisionID and Sequence are sent as Int16, matching the GetInt16 reads in the row
			// factories.
			if(!caveat.DivisionID.HasValue)
				db.AddInParameter(dbCommand, "divisionID", DbType.Int16);
			else
				db.AddInParameter(dbCommand, "divisionID", DbType.Int16, caveat.DivisionID);
			
			if(!caveat.LocationID.HasValue)
				db.AddInParameter(dbCommand, "locationID", DbType.Int32);
			else
				db.AddInParameter(dbCommand, "locationID", DbType.Int32, caveat.LocationID);
			
			if(caveat.CaveatType == null)
				db.AddInParameter(dbCommand, "caveatType", DbType.String);
			else
				db.AddInParameter(dbCommand, "caveatType", DbType.String, caveat.CaveatType);
			
			if(caveat.CaveatSubType == null)
				db.AddInParameter(dbCommand, "caveatSubType", DbType.String);
			else
				db.AddInParameter(dbCommand, "caveatSubType", DbType.String, caveat.CaveatSubType);
			
			if(!caveat.Active.HasValue)
				db.AddInParameter(dbCommand, "active", DbType.Boolean);
			else
				db.AddInParameter(dbCommand, "active", DbType.Boolean, caveat.Active);
			
			if(!caveat.Sequence.HasValue)
				db.AddInParameter(dbCommand, "sequence", DbType.Int16);
			else
				db.AddInParameter(dbCommand, "sequence", DbType.Int16, caveat.Sequence);
			
			if(!caveat.Flags.HasValue)
				db.AddInParameter(dbCommand, "flags", DbType.Int32);
			else
				db.AddInParameter(dbCommand, "flags", DbType.Int32, caveat.Flags);
			
			if(!caveat.CreatedOn.HasValue)
				db.AddInParameter(dbCommand, "createdOn", DbType.DateTime);
			else
				db.AddInParameter(dbCommand, "createdOn", DbType.DateTime, caveat.CreatedOn);
			
			if(caveat.CreatedBy == null)
				db.AddInParameter(dbCommand, "createdBy", DbType.String);
			else
				db.AddInParameter(dbCommand, "createdBy", DbType.String, caveat.CreatedBy);
			
			if(!caveat.LastUpdatedOn.HasValue)
				db.AddInParameter(dbCommand, "lastUpdatedOn", DbType.DateTime);
			else
				db.AddInParameter(dbCommand, "lastUpdatedOn", DbType.DateTime, caveat.LastUpdatedOn);
			
			if(caveat.LastUpdatedBy == null)
				db.AddInParameter(dbCommand, "lastUpdatedBy", DbType.String);
			else
				db.AddInParameter(dbCommand, "lastUpdatedBy", DbType.String, caveat.LastUpdatedBy);
			
			if(caveat.JSONData == null)
				db.AddInParameter(dbCommand, "jsonData", DbType.String);
			else
				db.AddInParameter(dbCommand, "jsonData", DbType.String, caveat.JSONData);
			
			// The output parameter is declared with size 4, the byte width of an Int32, and is
			// added last, after all inputs.
			db.AddOutParameter(dbCommand, "caveatID", DbType.Int32, 4);
		 
			return dbCommand;
		}

		public void SetNewID(Database db, DbCommand command, Caveat caveat)
	    {
			// The cast unboxes to Int32, so a DBNull left in the parameter throws
			// InvalidCastException instead of setting the ID.
			Int32 newCaveatID = (Int32)db.GetParameterValue(command, "CaveatID");
			caveat.CaveatID = newCaveatID;
	    }

		/// <summary>
		/// The switch is case-sensitive and covers the sixteen camelCase names used by the insert
		/// command, including the caveatID output. Any other name throws ArgumentException with the
		/// name as the parameter argument.
		/// </summary>
		public string MapDbParameterToBusinessEntityProperty(string dbParameter)
		{
			switch (dbParameter) 
			{
  				case "caveatID": return "CaveatID"; 
				case "caveatCode": return "CaveatCode"; 
				case "caveatDescription": return "CaveatDescription"; 
				case "caveatText": return "CaveatText"; 
				case "divisionID": return "DivisionID"; 
				case "locationID": return "LocationID"; 
				case "caveatType": return "CaveatType"; 
				case "caveatSubType": return "CaveatSubType"; 
				case "active": return "Active"; 
				case "sequence": return "Sequence"; 
				case "flags": return "Flags"; 
				case "createdOn": return "CreatedOn"; 
				case "createdBy": return "CreatedBy"; 
				case "lastUpdatedOn": return "LastUpdatedOn"; 
				case "lastUpdatedBy": return "LastUpdatedBy"; 
				case "jsonData": return "JSONData"; 
	
				default: throw new ArgumentException(string.Format(CultureInfo.CurrentCulture, GenericResources.InvalidParameterName), dbParameter);
			}
    	}
	}
}
