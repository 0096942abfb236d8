/*
 * Builds the UpdateCaveat stored procedure command from a Caveat and maps procedure parameter
 * names back to Caveat property names for validation errors. It uses the insert command's
 * parameter set, except that caveatID is sent first as an input naming the row rather than
 * returned as an output. No value is read back after execution.
 */
using System;
using System.Data;
using System.Globalization;
using Microsoft.Practices.EnterpriseLibrary.Data;
using System.Data.Common;

using BraveNor.LIMS.DAL.BusinessEntities;
using BraveNor.LIMS.DAL.DataAccess.Generic;

namespace BraveNor.LIMS.DAL.DataAccess
{
    internal class CaveatUpdateFactory : IDbToBusinessEntityNameMapper, IUpdateFactory<Caveat>
	{
		public DbCommand ConstructUpdateCommand(Database db, Caveat caveat)
		{
			DbCommand dbCommand = db.GetStoredProcCommand("UpdateCaveat");
			
				// caveatID is added directly with no null branch, so whatever CaveatID currently
				// holds is sent as the key.
				db.AddInParameter(dbCommand, "caveatID", DbType.Int32, caveat.CaveatID);
			
			// Every other field uses the same pattern: a null, or a nullable without a value,
			// takes the AddInParameter overload without a value, and otherwise the value is
			// passed. All sixteen parameter names are always present.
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
			
			// DivisionID and Sequence are sent as Int16 and LocationID and Flags as Int32, the
			// same types the row factories read them back with.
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
			
			// CreatedOn and CreatedBy are sent on update as well, so the caveat's current values
			// for them go to the procedure alongside the last-updated pair.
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
			
			
			return dbCommand;
		}
		
		/// <summary>
		/// A case-sensitive switch over the same sixteen camelCase names. HandleSqlException calls
		/// it with the part of a validation message before the first colon, and a name not listed
		/// throws ArgumentException instead of the validation exception.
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
