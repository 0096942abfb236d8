/*
 * Turns an InstrumentConfiguration into the InsertInstrumentConfiguration stored-procedure
 * command, then copies the generated key back onto the same entity. ConstructInsertCommand binds
 * one typed input parameter per column, using the value-less AddInParameter overload wherever a
 * property is null. It also adds an output parameter for the new ID. The order of calls is fixed:
 * build the command, execute it, then call SetNewID with that same command, because the key exists
 * only in the executed command's output parameter. The mapper converts the procedure's lower-camel
 * parameter names into entity property names so that SQL validation errors can name a property.
 */
using System;
using System.Data;
using System.Data.Common;
using System.Globalization;
using BraveNor.LIMS.DAL.BusinessEntities;
using BraveNor.LIMS.DAL.DataAccess.Generic;
using Microsoft.Practices.EnterpriseLibrary.Data;

namespace BraveNor.LIMS.DAL.DataAccess
{
	/// <summary>
	/// Has no fields; all state lives in the entity and the command passed in.
	/// </summary>
	internal sealed class InstrumentConfigurationInsertFactory :  IDbToBusinessEntityNameMapper, IInsertFactory<InstrumentConfiguration>
	{

 
		/// <summary>
		/// Each parameter name must match one that InsertInstrumentConfiguration declares. These
		/// are the same lower-camel names the mapper below accepts back.
		/// </summary>
		public DbCommand ConstructInsertCommand(Database db, InstrumentConfiguration instrumentConfiguration)
		{
			DbCommand dbCommand = db.GetStoredProcCommand("InsertInstrumentConfiguration");
			
			// Values are normal.
 
 
    		db.AddInParameter(dbCommand, "locationID", System.Data.DbType.Int32, instrumentConfiguration.LocationID);

    		// Unlike locationID above, each property from here on is tested for null. A null value
    		// uses the overload that declares the parameter with its type but supplies no value,
    		// and a non-null value uses the overload that sets it.
    		if (instrumentConfiguration.Model == null)
				db.AddInParameter(dbCommand, "model", System.Data.DbType.String);
			else
				db.AddInParameter(dbCommand, "model", System.Data.DbType.String, instrumentConfiguration.Model);
 
 
    		if (instrumentConfiguration.Manufacturer == null)
				db.AddInParameter(dbCommand, "manufacturer", System.Data.DbType.String);
			else
				db.AddInParameter(dbCommand, "manufacturer", System.Data.DbType.String, instrumentConfiguration.Manufacturer);
 
 
    		// The numeric settings are compared with null, so they are nullable on the entity. For
    		// example, BaudRate null takes the first branch, while BaudRate 9600 binds 9600 as
    		// Int32.
    		if (instrumentConfiguration.BaudRate == null)
				db.AddInParameter(dbCommand, "baudRate", System.Data.DbType.Int32);
			else
				db.AddInParameter(dbCommand, "baudRate", System.Data.DbType.Int32, instrumentConfiguration.BaudRate);
 
 
    		if (instrumentConfiguration.Parity == null)
				db.AddInParameter(dbCommand, "parity", System.Data.DbType.Int32);
			else
				db.AddInParameter(dbCommand, "parity", System.Data.DbType.Int32, instrumentConfiguration.Parity);
 
 
    		if (instrumentConfiguration.StopBits == null)
				db.AddInParameter(dbCommand, "stopBits", System.Data.DbType.Int32);
			else
				db.AddInParameter(dbCommand, "stopBits", System.Data.DbType.Int32, instrumentConfiguration.StopBits);
 
 
    		if (instrumentConfiguration.DataBits == null)
				db.AddInParameter(dbCommand, "dataBits", System.Data.DbType.Int32);
			else
				db.AddInParameter(dbCommand, "dataBits", System.Data.DbType.Int32, instrumentConfiguration.DataBits);
 
 
    		if (instrumentConfiguration.LowerWeight == null)
				db.AddInParameter(dbCommand, "lowerWeight", System.Data.DbType.Int32);
			else
				db.AddInParameter(dbCommand, "lowerWeight", System.Data.DbType.Int32, instrumentConfiguration.LowerWeight);
 
 
    		if (instrumentConfiguration.UpperWeight == null)
				db.AddInParameter(dbCommand, "upperWeight", System.Data.DbType.Int32);
			else
				db.AddInParameter(dbCommand, "upperWeight", System.Data.DbType.Int32, instrumentConfiguration.UpperWeight);
 
 
    		if (instrumentConfiguration.Multiplier == null)
				db.AddInParameter(dbCommand, "multiplier", System.Data.DbType.Int32);
			else
				db.AddInParameter(dbCommand, "multiplier", System.Data.DbType.Int32, instrumentConfiguration.Multiplier);
 
 
    		if (instrumentConfiguration.SkipBefore == null)
				db.AddInParameter(dbCommand, "skipBefore", System.Data.DbType.Int32);
			else
				db.AddInParameter(dbCommand, "skipBefore", System.Data.DbType.Int32, instrumentConfiguration.SkipBefore);
 
 
    		if (instrumentConfiguration.ChopAfter == null)
				db.AddInParameter(dbCommand, "chopAfter", System.Data.DbType.Int32);
			else
				db.AddInParameter(dbCommand, "chopAfter", System.Data.DbType.Int32, instrumentConfiguration.ChopAfter);
 
 
    		if (instrumentConfiguration.MsgSize == null)
				db.AddInParameter(dbCommand, "msgSize", System.Data.DbType.Int32);
			else
				db.AddInParameter(dbCommand, "msgSize", System.Data.DbType.Int32, instrumentConfiguration.MsgSize);
 
 
    		if (instrumentConfiguration.GetDataImmediate == null)
				db.AddInParameter(dbCommand, "getDataImmediate", System.Data.DbType.String);
			else
				db.AddInParameter(dbCommand, "getDataImmediate", System.Data.DbType.String, instrumentConfiguration.GetDataImmediate);
 
 
    		if (instrumentConfiguration.GetDataStable == null)
				db.AddInParameter(dbCommand, "getDataStable", System.Data.DbType.String);
			else
				db.AddInParameter(dbCommand, "getDataStable", System.Data.DbType.String, instrumentConfiguration.GetDataStable);
 
 
    		if (instrumentConfiguration.ResetCommand == null)
				db.AddInParameter(dbCommand, "resetCommand", System.Data.DbType.String);
			else
				db.AddInParameter(dbCommand, "resetCommand", System.Data.DbType.String, instrumentConfiguration.ResetCommand);
 
 
    		if (instrumentConfiguration.GetSerialNO == null)
				db.AddInParameter(dbCommand, "getSerialNO", System.Data.DbType.String);
			else
				db.AddInParameter(dbCommand, "getSerialNO", System.Data.DbType.String, instrumentConfiguration.GetSerialNO);
 
 
    		if (instrumentConfiguration.Flags == null)
				db.AddInParameter(dbCommand, "flags", System.Data.DbType.Int32);
			else
				db.AddInParameter(dbCommand, "flags", System.Data.DbType.Int32, instrumentConfiguration.Flags);
 
 
    		// The entity's own audit values are sent; this method does not stamp the current time
    		// or user.
    		if (instrumentConfiguration.LastUpdatedOn == null)
				db.AddInParameter(dbCommand, "lastUpdatedOn", System.Data.DbType.DateTime);
			else
				db.AddInParameter(dbCommand, "lastUpdatedOn", System.Data.DbType.DateTime, instrumentConfiguration.LastUpdatedOn);
 
 
    		if (instrumentConfiguration.LastUpdatedBy == null)
				db.AddInParameter(dbCommand, "lastUpdatedBy", System.Data.DbType.String);
			else
				db.AddInParameter(dbCommand, "lastUpdatedBy", System.Data.DbType.String, instrumentConfiguration.LastUpdatedBy);
 
 
    		if (instrumentConfiguration.CreatedOn == null)
				db.AddInParameter(dbCommand, "createdOn", System.Data.DbType.DateTime);
			else
				db.AddInParameter(dbCommand, "createdOn", System.Data.DbType.DateTime, instrumentConfiguration.CreatedOn);
 
 
    		if (instrumentConfiguration.CreatedBy == null)
				db.AddInParameter(dbCommand, "createdBy", System.Data.DbType.String);
			else
				db.AddInParameter(dbCommand, "createdBy", System.Data.DbType.String, instrumentConfiguration.CreatedBy);
 
 
    		// Bound as Decimal, matching the GetDecimal read in the row factory.
    		if (instrumentConfiguration.CalibrationTolerance == null)
				db.AddInParameter(dbCommand, "calibrationTolerance", System.Data.DbType.Decimal);
			else
				db.AddInParameter(dbCommand, "calibrationTolerance", System.Data.DbType.Decimal, instrumentConfiguration.CalibrationTolerance);
 
 
			// Normal parameters added
 
			
            db.AddInParameter(dbCommand, "runSize", System.Data.DbType.Int32, instrumentConfiguration.RunSize);
 
			
			// Output parameters
			db.AddOutParameter(dbCommand, "instrumentConfigurationID", System.Data.DbType.Int32, instrumentConfiguration.InstrumentConfigurationID);
			// The command has not run yet, so the output parameter holds nothing until the caller
			// executes it.
			return dbCommand;
		}

		/// <summary>
		/// Call this only after the command from ConstructInsertCommand has executed. The output
		/// value is unboxed with a direct int cast, so DBNull or a non-int value throws
		/// InvalidCastException and the entity's ID is left unchanged.
		/// </summary>
		public void SetNewID(Database db, DbCommand command, InstrumentConfiguration instrumentConfiguration)
		{
			// Set output param to object 
			var newID = (int)db.GetParameterValue(command, "InstrumentConfigurationID");
			// The key is written onto the same instance that was inserted, so the caller has it
			// without reloading.
			instrumentConfiguration.InstrumentConfigurationID = newID;

		}

		/// <summary>
		/// Maps camel-case parameter names to the Pascal-case property names on the entity.
		/// </summary>
		public string MapDbParameterToBusinessEntityProperty(string dbParameter)
		{
			// Checks run in order and stop at the first match; for example, "baudRate" returns
			// "BaudRate". Comparison is case-sensitive, so "BaudRate" itself is not recognised.
			if (dbParameter == "instrumentConfigurationID")
				return "InstrumentConfigurationID";
			if (dbParameter == "locationID")
				return "LocationID";
			if (dbParameter == "model")
				return "Model";
			if (dbParameter == "manufacturer")
				return "Manufacturer";
			if (dbParameter == "baudRate")
				return "BaudRate";
			if (dbParameter == "parity")
				return "Parity";
			if (dbParameter == "stopBits")
				return "StopBits";
			if (dbParameter == "dataBits")
				return "DataBits";
			if (dbParameter == "lowerWeight")
				return "LowerWeight";
			if (dbParameter == "upperWeight")
				return "UpperWeight";
			if (dbParameter == "multiplier")
				return "Multiplier";
			if (dbParameter == "skipBefore")
				return "SkipBefore";
			if (dbParameter == "chopAfter")
				return "ChopAfter";
			if (dbParameter == "msgSize")
				return "MsgSize";
			if (dbParameter == "getDataImmediate")
				return "GetDataImmediate";
			if (dbParameter == "getDataStable")
				return "GetDataStable";
			if (dbParameter == "resetCommand")
				return "ResetCommand";
			if (dbParameter == "getSerialNO")
				return "GetSerialNO";
			if (dbParameter == "flags")
				return "Flags";
			if (dbParameter == "lastUpdatedOn")
				return "LastUpdatedOn";
			if (dbParameter == "lastUpdatedBy")
				return "LastUpdatedBy";
			if (dbParameter == "createdOn")
				return "CreatedOn";
			if (dbParameter == "createdBy")
				return "CreatedBy";
			if (dbParameter == "calibrationTolerance")
				return "CalibrationTolerance";
			// runSize and the output name instrumentConfigurationID are listed too, so a
			// validation error naming either one can still be reported against a property.
			if (dbParameter == "runSize")
				return "RunSize";
			// When this is reached from the repository's HandleSqlException, the ArgumentException
			// propagates in place of a RepositoryValidationException.
			throw new ArgumentException(string.Format(CultureInfo.CurrentCulture, GenericResources.InvalidParameterName), dbParameter);
		}
	}
}
