/*
 * Builds the command that inserts a Fleet through the InsertFleet stored procedure, then copies
 * the generated key back into the entity. The caller must execute the command from
 * ConstructInsertCommand before calling SetNewID with that same command, because the ID is read
 * from the command's output parameter. The name mapper turns procedure parameter names, including
 * the output one, into Fleet property names for error reporting.
 */
using System;
using BraveNor.LIMS.DAL.BusinessEntities;
using BraveNor.LIMS.DAL.DataAccess.Generic;
using Microsoft.Practices.EnterpriseLibrary.Data;
using System.Data.Common;
using System.Globalization;
using System.Data;

namespace BraveNor.LIMS.DAL.DataAccess
{
	sealed class FleetInsertFactory : IDbToBusinessEntityNameMapper, IInsertFactory<Fleet>
	{
		#region IInsertFactory<Fleet> Members

		public DbCommand ConstructInsertCommand(Database db, Fleet fleet)
		{
			DbCommand dbCommand = db.GetStoredProcCommand("InsertFleet");

			// DivisionID is always sent, as a 16-bit value. Each nullable field below is added
			// without a value when it is null, so all ten input parameters are present on every
			// call.
			db.AddInParameter(dbCommand, "divisionID", DbType.Int16, fleet.DivisionID);
			if (fleet.FleetName == null) {
				db.AddInParameter(dbCommand, "fleetName", DbType.String);
			}else{
			db.AddInParameter(dbCommand, "fleetName", DbType.String, fleet.FleetName);
			}	if (fleet.FleetDescription == null) {
				db.AddInParameter(dbCommand, "fleetDescription", DbType.String);
			}else{
			db.AddInParameter(dbCommand, "fleetDescription", DbType.String, fleet.FleetDescription);
			}			if (!fleet.StatusID.HasValue) 
			{
				db.AddInParameter(dbCommand, "statusID", DbType.Int32);
			}
			else 
			{ 
				db.AddInParameter(dbCommand, "statusID", DbType.Int32, fleet.StatusID);
			}
			if (!fleet.InvoicingClientID.HasValue) 
			{
				db.AddInParameter(dbCommand, "invoicingClientID", DbType.Int32);
			}
			else 
			{ 
				db.AddInParameter(dbCommand, "invoicingClientID", DbType.Int32, fleet.InvoicingClientID);
			}
			if (!fleet.Flags.HasValue) 
			{
				db.AddInParameter(dbCommand, "flags", DbType.Int32);
			}
			else 
			{ 
				db.AddInParameter(dbCommand, "flags", DbType.Int32, fleet.Flags);
			}
			if (fleet.CreatedBy == null) {
				db.AddInParameter(dbCommand, "createdBy", DbType.String);
			}else{
			db.AddInParameter(dbCommand, "createdBy", DbType.String, fleet.CreatedBy);
			}
			if (!fleet.CreatedOn.HasValue) 
			{
				db.AddInParameter(dbCommand, "createdOn", DbType.DateTime);
			}
			else 
			{ 
				db.AddInParameter(dbCommand, "createdOn", DbType.DateTime, fleet.CreatedOn);
			}
			if (fleet.LastUpdatedBy == null) {
				db.AddInParameter(dbCommand, "lastUpdatedBy", DbType.String);
			}else{
			db.AddInParameter(dbCommand, "lastUpdatedBy", DbType.String, fleet.LastUpdatedBy);
			}
			if (!fleet.LastUpdatedOn.HasValue) 
			{
				db.AddInParameter(dbCommand, "lastUpdatedOn", DbType.DateTime);
			}
			else 
			{ 
				db.AddInParameter(dbCommand, "lastUpdatedOn", DbType.DateTime, fleet.LastUpdatedOn);
			}

			// The output parameter carries the new fleet ID back from the procedure; 4 is its size
			// in bytes, matching a 32-bit integer.
			db.AddOutParameter(dbCommand, "fleetID", DbType.Int32, 4);

			return dbCommand;
		}

		public void SetNewID(Database db, DbCommand command, Fleet fleet)
		{
			// This is valid only after execution. If the procedure left the output unset, the
			// value is DBNull and the cast to int throws InvalidCastException.
			int newID = (int)db.GetParameterValue(command, "FleetID");
			fleet.FleetID = newID;
		}

		#endregion

		#region IDbToBusinessEntityNameMapper Members

		public string MapDbParameterToBusinessEntityProperty(string dbParameter)
		{
			// Exact, case-sensitive match from camel-case parameter name to property name; for
			// example "invoicingClientID" yields "InvoicingClientID".
			switch (dbParameter)
			{
				case "fleetID":
					return "FleetID";                case "divisionID":
					return "DivisionID";                case "fleetName":
					return "FleetName";                case "fleetDescription":
					return "FleetDescription";                case "statusID":
					return "StatusID";                case "invoicingClientID":
					return "InvoicingClientID";                case "flags":
					return "Flags";                case "createdBy":
					return "CreatedBy";                case "createdOn":
					return "CreatedOn";                case "lastUpdatedBy":
					return "LastUpdatedBy";                case "lastUpdatedOn":
					return "LastUpdatedOn";
				// An unrecognised name throws ArgumentException carrying the offending name.
				default:
					throw new ArgumentException(string.Format(CultureInfo.CurrentCulture, GenericResources.InvalidParameterName), dbParameter);
			}
		}

		#endregion
	}
}
