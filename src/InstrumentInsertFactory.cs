/*
 * Builds the insert command for one Instrument, reads back the key the database generates, and
 * maps the command's parameter names back to Instrument property names. ConstructInsertCommand
 * registers instrumentID as an output parameter and adds 32 input parameters. Nullable fields that
 * are null are still added, through the overload that takes no value. SetNewID has to come after
 * the command has executed, because it copies the output instrumentID onto the Instrument.
 * InstrumentRepository.Add uses this factory for the insert and passes it to its SQL error
 * handler. The handler uses the name map to turn a validation error's column into a property name.
 */
using System;
using System.Data.Common;
using Microsoft.Practices.EnterpriseLibrary.Data;
using BraveNor.LIMS.DAL.BusinessEntities;
using System.Data;
using System.Data.SqlClient;
using BraveNor.LIMS.DAL.DataAccess.Generic;

namespace BraveNor.LIMS.DAL.DataAccess
{
    /// <summary> 
    ///  Creates a DbCommand and configures it to work with "InsertInstrument" Insert stored procedure.
    ///  This class is used by the InstrumentRepository class at runtime.
    /// </summary>
    internal sealed class InstrumentInsertFactory : IInsertFactory<Instrument>
    {
        /// <summary>
        /// Constructs a DbCommand for creating a record in the DB.
        /// Specifies the attributes of the instrument to be inserted.
        /// Registers the output parameter for returning the ID of the newly added instrument.
        /// </summary>
        /// <param name="instrument">The Instrument object that is to added to the DB</param>
        /// <returns>Upon successful construction, an insert command</returns>
        public System.Data.Common.DbCommand ConstructInsertCommand(Database db, Instrument instrument)
        {
            // The procedure name and every parameter name below must match what InsertInstrument
            // declares.
            DbCommand command = db.GetStoredProcCommand("InsertInstrument");
            // instrumentID is registered as an output, so the procedure supplies the key. SetNewID
            // reads it back under the same name, so the two spellings must stay identical.
            db.AddOutParameter(command, "instrumentID", DbType.Int32, instrument.InstrumentID);
            // instrumentConfigurationID and instrumentTypeID get no null test; the entity's values
            // are passed as they stand.
            db.AddInParameter(command, "instrumentConfigurationID", DbType.Int32, instrument.InstrumentConfigurationID);
            db.AddInParameter(command, "instrumentTypeID", DbType.Int32, instrument.InstrumentTypeID);
            // Most fields below follow one pattern. A null property goes through the
            // three-argument AddInParameter, which declares the parameter without supplying a
            // value. A non-null property goes through the overload that carries the value. Each
            // branch adds exactly one parameter, so the command always ends up with the same 33
            // parameters whatever the entity holds.
            if (instrument.InstrumentName == null)
            {
                db.AddInParameter(command, "instrumentName", DbType.String);
            }
            else
            {
                db.AddInParameter(command, "instrumentName", DbType.String, instrument.InstrumentName);
            }
            // A false Active is not null, so it takes the else branch and is sent as false rather
            // than left without a value.
            if (instrument.Active == null)
            {
                db.AddInParameter(command, "active", DbType.Boolean);
            }
            else
            {
                db.AddInParameter(command, "active", DbType.Boolean, instrument.Active);
            }
            // An empty ArchivePath string is not null, so it is sent as an empty string. Only null
            // takes the valueless branch; the same holds for the other string fields.
            if (instrument.ArchivePath == null)
            {
                db.AddInParameter(command, "archivePath", DbType.String);
            }
            else
            {
                db.AddInParameter(command, "archivePath", DbType.String, instrument.ArchivePath);
            }
            // The three calibration values are tested one by one, so any mix of set and unset
            // values is accepted. No cross-field check is made here.
            if (instrument.CalibrationExpireDate == null)
            {
                db.AddInParameter(command, "calibrationExpireDate", DbType.DateTime);
            }
            else
            {
                db.AddInParameter(command, "calibrationExpireDate", DbType.DateTime, instrument.CalibrationExpireDate);
            }
            if (instrument.CalibrationInterval == null)
            {
                db.AddInParameter(command, "calibrationInterval", DbType.Int32);
            }
            else
            {
                db.AddInParameter(command, "calibrationInterval", DbType.Int32, instrument.CalibrationInterval);
            }
            if (instrument.CalibrationLastUpdatedDate == null)
            {
                db.AddInParameter(command, "calibrationLastUpdatedDate", DbType.DateTime);
            }
            else
            {
                db.AddInParameter(command, "calibrationLastUpdatedDate", DbType.DateTime, instrument.CalibrationLastUpdatedDate);
            }
            // createdBy, createdOn, lastUpdatedBy and lastUpdatedOn come only from the entity.
            // Nothing here fills in a current user or time, so a null audit property reaches the
            // command without a value.
            if (instrument.CreatedBy == null)
            {
                db.AddInParameter(command, "createdBy", DbType.String);
            }
            else
            {
                db.AddInParameter(command, "createdBy", DbType.String, instrument.CreatedBy);
            }
            if (instrument.CreatedOn == null)
            {
                db.AddInParameter(command, "createdOn", DbType.DateTime);
            }
            else
            {
                db.AddInParameter(command, "createdOn", DbType.DateTime, instrument.CreatedOn);
            }
            if (instrument.FilePath == null)
            {
                db.AddInParameter(command, "filePath", DbType.String);
            }
            else
            {
                db.AddInParameter(command, "filePath", DbType.String, instrument.FilePath);
            }
            // A null Flags is declared without a value, while 0 is not null and is sent as 0.
            if (instrument.Flags == null)
            {
                db.AddInParameter(command, "flags", DbType.Int32);
            }
            else
            {
                db.AddInParameter(command, "flags", DbType.Int32, instrument.Flags);
            }
            if (instrument.LastUpdatedBy == null)
            {
                db.AddInParameter(command, "lastUpdatedBy", DbType.String);
            }
            else
            {
                db.AddInParameter(command, "lastUpdatedBy", DbType.String, instrument.LastUpdatedBy);
            }
            if (instrument.LastUpdatedOn == null)
            {
                db.AddInParameter(command, "lastUpdatedOn", DbType.DateTime);
            }
            else
            {
                db.AddInParameter(command, "lastUpdatedOn", DbType.DateTime, instrument.LastUpdatedOn);
            }
            // locationID, like the type and configuration IDs, skips the null test and is always
            // sent with the entity's value.
            db.AddInParameter(command, "locationID", DbType.Int32, instrument.LocationID);
            if (instrument.PhysicalLocation == null)
            {
                db.AddInParameter(command, "physicalLocation", DbType.String);
            }
            else
            {
                db.AddInParameter(command, "physicalLocation", DbType.String, instrument.PhysicalLocation);
            }
            if (instrument.PortName == null)
            {
                db.AddInParameter(command, "portName", DbType.String);
            }
            else
            {
                db.AddInParameter(command, "portName", DbType.String, instrument.PortName);
            }
            if (instrument.SerialNO == null)
            {
                db.AddInParameter(command, "serialNO", DbType.String);
            }
            else
            {
                db.AddInParameter(command, "serialNO", DbType.String, instrument.SerialNO);
            }
			            if (instrument.InstrumentDescription == null)
            {
                db.AddInParameter(command, "instrumentDescription", DbType.String);
            }
            else
            {
                db.AddInParameter(command, "instrumentDescription", DbType.String, instrument.InstrumentDescription);
            }
            // These three status booleans get no null test, and neither do isScheduleEnabled and
            // isServiceContract further down. Their values go to the command as they stand.
            db.AddInParameter(command, "isTMAssignable", DbType.Boolean, instrument.IsTMAssignable);
            db.AddInParameter(command, "isDecommissioned", DbType.Boolean, instrument.IsDecommissioned);
            db.AddInParameter(command, "isOutOfService", DbType.Boolean, instrument.IsOutOfService);
            // Each out-of-service and decommission date and user is tested on its own, and nothing
            // ties them to isOutOfService or isDecommissioned. For example, isOutOfService true
            // with a null OutOfServiceDate is sent exactly as given.
            if (instrument.OutOfServiceDate == null)
            {
                db.AddInParameter(command, "outOfServiceDate", DbType.DateTime);
            }
            else
            {
                db.AddInParameter(command, "outOfServiceDate", DbType.DateTime, instrument.OutOfServiceDate);
            }
            if (instrument.OutOfServiceBy == null)
            {
                db.AddInParameter(command, "outOfServiceBy", DbType.String);
            }
            else
            {
                db.AddInParameter(command, "outOfServiceBy", DbType.String, instrument.OutOfServiceBy);
            }
            if (instrument.DecommissionedDate == null)
            {
                db.AddInParameter(command, "decommissionedDate", DbType.DateTime);
            }
            else
            {
                db.AddInParameter(command, "decommissionedDate", DbType.DateTime, instrument.DecommissionedDate);
            }
            if (instrument.DecommissionedBy == null)
            {
                db.AddInParameter(command, "decommissionedBy", DbType.String);
            }
            else
            {
                db.AddInParameter(command, "decommissionedBy", DbType.String, instrument.DecommissionedBy);
            }
            db.AddInParameter(command, "isScheduleEnabled", DbType.Boolean, instrument.IsScheduleEnabled);
            // PurchaseDate and ServiceStartDate are independent; no order between the two dates is
            // checked here.
            if (instrument.PurchaseDate == null)
            {
                db.AddInParameter(command, "purchaseDate", DbType.DateTime);
            }
            else
            {
                db.AddInParameter(command, "purchaseDate", DbType.DateTime, instrument.PurchaseDate);
            }
            if (instrument.ServiceStartDate == null)
            {
                db.AddInParameter(command, "serviceStartDate", DbType.DateTime);
            }
            else
            {
                db.AddInParameter(command, "serviceStartDate", DbType.DateTime, instrument.ServiceStartDate);
            }
            db.AddInParameter(command, "isServiceContract", DbType.Boolean, instrument.IsServiceContract);
            if (instrument.InstrumentTag == null)
            {
                db.AddInParameter(command, "instrumentTag", DbType.String);
            }
            else
            {
                db.AddInParameter(command, "instrumentTag", DbType.String, instrument.InstrumentTag);
            }
            // LabSectionID is the only input ID that gets the null test. An instrument with no lab
            // section is therefore declared without a value instead of being sent a number.
            if (instrument.LabSectionID == null)
            {
                db.AddInParameter(command, "labSectionID", DbType.Int32);
            }
            else
            {
                db.AddInParameter(command, "labSectionID", DbType.Int32, instrument.LabSectionID);
            }
            // The command is returned without being run. Executing it, and then calling SetNewID
            // to read the output, are left to the caller.
            return command;
        }

        /// <summary>
        /// Provides a way to retrieve the Id that is stored in the DB.
        /// </summary>
        /// <param name="db">The database  object</param>
        /// <param name="command">
        /// The DbCommand object that contains the output parameter for retrieving the id.
        /// </param>
        /// <param name="instrument">The entity object that contains the ID property.</param>		
        public void SetNewID(Database db, DbCommand command, Instrument instrument)
        {
            // GetParameterValue returns an object, and the (int) cast unboxes it. If the procedure
            // leaves instrumentID unset (null or DBNull), this line throws instead of assigning a
            // key. Before the command has run there is no generated value to read.
            int instrumentIDfromDb = (int)db.GetParameterValue(command, "instrumentID");

            // The generated key replaces whatever InstrumentID the instrument argument held when
            // the command was built.
            instrument.InstrumentID = instrumentIDfromDb;

        }

        /// <summary>
        /// Gets the name of an object's field that hold a specific DB parameter value.
        /// </summary>
        public string MapDbParameterToBusinessEntityProperty(string dbParameter)
        {
            // The lookup is case-sensitive and covers the input columns. The output parameter
            // "instrumentID" is not mapped, and an error naming it throws ArgumentException.
            switch (dbParameter)
            {
                case "active":
                    return "Active";
                case "archivePath":
                    return "ArchivePath";
                case "calibrationExpireDate":
                    return "CalibrationExpireDate";
                case "calibrationInterval":
                    return "CalibrationInterval";
                case "calibrationLastUpdatedDate":
                    return "CalibrationLastUpdatedDate";
                case "createdBy":
                    return "CreatedBy";
                case "createdOn":
                    return "CreatedOn";
                case "filePath":
                    return "FilePath";
                case "flags":
                    return "Flags";
                case "instrumentConfigurationID":
                    return "InstrumentConfigurationID";
                case "instrumentName":
                    return "InstrumentName";
                case "lastUpdatedBy":
                    return "LastUpdatedBy";
                case "lastUpdatedOn":
                    return "LastUpdatedOn";
                case "locationID":
                    return "LocationID";
                case "physicalLocation":
                    return "PhysicalLocation";
                case "portName":
                    return "PortName";
                case "serialNO":
                    return "SerialNO";
				case "instrumentDescription":
                    return "InstrumentDescription";
                case "isTMAssignable":
                    return "IsTMAssignable";
                case "isDecommissioned":
                    return "IsDecommissioned";
                case "isOutOfService":
                    return "IsOutOfService";
                case "outOfServiceDate":
                    return "OutOfServiceDate";
                case "outOfServiceBy":
                    return "OutOfServiceBy";
                case "decommissionedDate":
                    return "DecommissionedDate";
                case "decommissionedBy":
                    return "DecommissionedBy";
                case "isScheduleEnabled":
                    return "IsScheduleEnabled";
                case "purchaseDate":
                    return "PurchaseDate";
                case "serviceStartDate":
                    return "ServiceStartDate";
                case "isServiceContract":
                    return "IsServiceContract";
                case "instrumentTag":
                    return "InstrumentTag";
                case "labSectionID":
                    return "LabSectionID";
                // instrumentTypeID is listed last here but second in the command; the order of
                // cases has no effect. A parameter added to ConstructInsertCommand needs its own
                // case here before its validation errors can be mapped.
                case "instrumentTypeID":
                    return "InstrumentTypeID";
                // Any name not listed lands here, including one that differs only in case. Because
                // HandleSqlException in InstrumentRepository calls this lookup, the
                // ArgumentException escapes from there in place of a
                // RepositoryValidationException.
                default:
                    throw new ArgumentException(dbParameter);
            }

        }

    }

}
