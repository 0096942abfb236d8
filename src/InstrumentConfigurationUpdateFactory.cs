/*
 * Builds the stored-procedure command that writes an InstrumentConfiguration back to the database.
 * It also maps that procedure's parameter names back to the entity's property names.
 * ConstructUpdateCommand adds 25 input parameters, one per property, each with a fixed DbType.
 * MapDbParameterToBusinessEntityProperty has a case for each of those same 25 names. The two lists
 * must be edited together: a parameter added to the command without a matching case makes the
 * mapper throw when asked about it.
 */
using System;
using System.Data;
using System.Data.Common;
using System.Globalization;
using Microsoft.Practices.EnterpriseLibrary.Data;
using BraveNor.LIMS.DAL.BusinessEntities;
using BraveNor.LIMS.DAL.DataAccess.Generic;

namespace BraveNor.LIMS.DAL.DataAccess
{
    /// <summary>
    /// Stateless, so a single instance can build commands for any number of configurations.
    /// </summary>
    internal class InstrumentConfigurationUpdateFactory : IDbToBusinessEntityNameMapper, IUpdateFactory<InstrumentConfiguration>
    {
        #region IUpdateFactory<InstrumentConfiguration> Members

        /// <summary>
        /// The command is only built and returned here, not executed. Parameters are added in a
        /// fixed order, with the identifying ID and location first.
        /// </summary>
        public DbCommand ConstructUpdateCommand(Database db, InstrumentConfiguration instrumentConfiguration)
        {
            DbCommand updateCommand = db.GetStoredProcCommand("UpdateInstrumentConfiguration");

            // The ID and location are added without a null test, unlike most of the properties
            // that follow.
            db.AddInParameter(updateCommand, "instrumentConfigurationID", DbType.Int32, instrumentConfiguration.InstrumentConfigurationID);
            db.AddInParameter(updateCommand, "locationID", DbType.Int32, instrumentConfiguration.LocationID);

            // For each optional property, a null value sends an explicit null with the same DbType
            // as the value branch. The parameter is therefore always present and always typed,
            // whichever branch runs.
            if (instrumentConfiguration.Model == null)
                db.AddInParameter(updateCommand, "model", DbType.String, null);
            else
                db.AddInParameter(updateCommand, "model", DbType.String, instrumentConfiguration.Model);

            if (instrumentConfiguration.Manufacturer == null)
                db.AddInParameter(updateCommand, "manufacturer", DbType.String, null);
            else
                db.AddInParameter(updateCommand, "manufacturer", DbType.String, instrumentConfiguration.Manufacturer);

            // The serial-line settings, baudRate through dataBits, are all sent as Int32.
            if (instrumentConfiguration.BaudRate == null)
                db.AddInParameter(updateCommand, "baudRate", DbType.Int32, null);
            else
                db.AddInParameter(updateCommand, "baudRate", DbType.Int32, instrumentConfiguration.BaudRate);

            if (instrumentConfiguration.Parity == null)
                db.AddInParameter(updateCommand, "parity", DbType.Int32, null);
            else
                db.AddInParameter(updateCommand, "parity", DbType.Int32, instrumentConfiguration.Parity);

            if (instrumentConfiguration.StopBits == null)
                db.AddInParameter(updateCommand, "stopBits", DbType.Int32, null);
            else
                db.AddInParameter(updateCommand, "stopBits", DbType.Int32, instrumentConfiguration.StopBits);

            if (instrumentConfiguration.DataBits == null)
                db.AddInParameter(updateCommand, "dataBits", DbType.Int32, null);
            else
                db.AddInParameter(updateCommand, "dataBits", DbType.Int32, instrumentConfiguration.DataBits);

            // lowerWeight, upperWeight and multiplier also go as Int32, so any fractional part in
            // the entity's value would not fit this type.
            if (instrumentConfiguration.LowerWeight == null)
                db.AddInParameter(updateCommand, "lowerWeight", DbType.Int32, null);
            else
                db.AddInParameter(updateCommand, "lowerWeight", DbType.Int32, instrumentConfiguration.LowerWeight);

            if (instrumentConfiguration.UpperWeight == null)
                db.AddInParameter(updateCommand, "upperWeight", DbType.Int32, null);
            else
                db.AddInParameter(updateCommand, "upperWeight", DbType.Int32, instrumentConfiguration.UpperWeight);

            if (instrumentConfiguration.Multiplier == null)
                db.AddInParameter(updateCommand, "multiplier", DbType.Int32, null);
            else
                db.AddInParameter(updateCommand, "multiplier", DbType.Int32, instrumentConfiguration.Multiplier);

            // skipBefore, chopAfter and msgSize follow the same Int32 null-or-value pattern.
            if (instrumentConfiguration.SkipBefore == null)
                db.AddInParameter(updateCommand, "skipBefore", DbType.Int32, null);
            else
                db.AddInParameter(updateCommand, "skipBefore", DbType.Int32, instrumentConfiguration.SkipBefore);

            if (instrumentConfiguration.ChopAfter == null)
                db.AddInParameter(updateCommand, "chopAfter", DbType.Int32, null);
            else
                db.AddInParameter(updateCommand, "chopAfter", DbType.Int32, instrumentConfiguration.ChopAfter);

            if (instrumentConfiguration.MsgSize == null)
                db.AddInParameter(updateCommand, "msgSize", DbType.Int32, null);
            else
                db.AddInParameter(updateCommand, "msgSize", DbType.Int32, instrumentConfiguration.MsgSize);

            // The four command properties, getDataImmediate through getSerialNO, are sent as
            // strings. An empty string is not null, so it takes the value branch.
            if (instrumentConfiguration.GetDataImmediate == null)
                db.AddInParameter(updateCommand, "getDataImmediate", DbType.String, null);
            else
                db.AddInParameter(updateCommand, "getDataImmediate", DbType.String, instrumentConfiguration.GetDataImmediate);

            if (instrumentConfiguration.GetDataStable == null)
                db.AddInParameter(updateCommand, "getDataStable", DbType.String, null);
            else
                db.AddInParameter(updateCommand, "getDataStable", DbType.String, instrumentConfiguration.GetDataStable);

            if (instrumentConfiguration.ResetCommand == null)
                db.AddInParameter(updateCommand, "resetCommand", DbType.String, null);
            else
                db.AddInParameter(updateCommand, "resetCommand", DbType.String, instrumentConfiguration.ResetCommand);

            if (instrumentConfiguration.GetSerialNO == null)
                db.AddInParameter(updateCommand, "getSerialNO", DbType.String, null);
            else
                db.AddInParameter(updateCommand, "getSerialNO", DbType.String, instrumentConfiguration.GetSerialNO);

            // flags is a single Int32 parameter.
            if (instrumentConfiguration.Flags == null)
                db.AddInParameter(updateCommand, "flags", DbType.Int32, null);
            else
                db.AddInParameter(updateCommand, "flags", DbType.Int32, instrumentConfiguration.Flags);

            // Both the last-updated and the created audit fields are sent on every update, with
            // dates as DbType.DateTime and user names as strings.
            if (instrumentConfiguration.LastUpdatedOn == null)
                db.AddInParameter(updateCommand, "lastUpdatedOn", DbType.DateTime, null);
            else
                db.AddInParameter(updateCommand, "lastUpdatedOn", DbType.DateTime, instrumentConfiguration.LastUpdatedOn);

            if (instrumentConfiguration.LastUpdatedBy == null)
                db.AddInParameter(updateCommand, "lastUpdatedBy", DbType.String, null);
            else
                db.AddInParameter(updateCommand, "lastUpdatedBy", DbType.String, instrumentConfiguration.LastUpdatedBy);

            if (instrumentConfiguration.CreatedOn == null)
                db.AddInParameter(updateCommand, "createdOn", DbType.DateTime, null);
            else
                db.AddInParameter(updateCommand, "createdOn", DbType.DateTime, instrumentConfiguration.CreatedOn);

            if (instrumentConfiguration.CreatedBy == null)
                db.AddInParameter(updateCommand, "createdBy", DbType.String, null);
            else
                db.AddInParameter(updateCommand, "createdBy", DbType.String, instrumentConfiguration.CreatedBy);

            // The only Decimal parameter. It keeps the same null-or-value handling as the rest.
            if (instrumentConfiguration.CalibrationTolerance == null)
                db.AddInParameter(updateCommand, "calibrationTolerance", DbType.Decimal, null);
            else
                db.AddInParameter(updateCommand, "calibrationTolerance", DbType.Decimal, instrumentConfiguration.CalibrationTolerance);

            // runSize is added last and has no null branch.
            db.AddInParameter(updateCommand, "runSize", DbType.Int32, instrumentConfiguration.RunSize);

            // The caller owns the returned command and is responsible for executing it.
            return updateCommand;
        }

        /// <summary>
        /// Translates a procedure parameter name into the InstrumentConfiguration property it was
        /// filled from.
        /// </summary>
        public string MapDbParameterToBusinessEntityProperty(string dbParameter)
        {
			// Case-sensitive exact match. For example, "baudRate" returns "BaudRate", while
			// "BaudRate" or "baudrate" falls to the default and throws.
			switch (dbParameter)
            {
                case "instrumentConfigurationID":
                    return "InstrumentConfigurationID";
                case "locationID":
                    return "LocationID";
                case "model":
                    return "Model";
                case "manufacturer":
                    return "Manufacturer";
                case "baudRate":
                    return "BaudRate";
                case "parity":
                    return "Parity";
                case "stopBits":
                    return "StopBits";
                case "dataBits":
                    return "DataBits";
                case "lowerWeight":
                    return "LowerWeight";
                case "upperWeight":
                    return "UpperWeight";
                case "multiplier":
                    return "Multiplier";
                case "skipBefore":
                    return "SkipBefore";
                case "chopAfter":
                    return "ChopAfter";
                case "msgSize":
                    return "MsgSize";
                case "getDataImmediate":
                    return "GetDataImmediate";
                case "getDataStable":
                    return "GetDataStable";
                case "resetCommand":
                    return "ResetCommand";
                case "getSerialNO":
                    return "GetSerialNO";
                case "flags":
                    return "Flags";
                case "lastUpdatedOn":
                    return "LastUpdatedOn";
                case "lastUpdatedBy":
                    return "LastUpdatedBy";
                case "createdOn":
                    return "CreatedOn";
                case "createdBy":
                    return "CreatedBy";
                case "calibrationTolerance":
                    return "CalibrationTolerance";
                case "runSize":
                    return "RunSize";
                // Any name not added by ConstructUpdateCommand ends here. The unknown name is
                // passed as the exception's parameter name.
                default:
                    throw new ArgumentException(string.Format(CultureInfo.CurrentCulture, GenericResources.InvalidParameterName), dbParameter);
            }

		}
        #endregion
    }
}
