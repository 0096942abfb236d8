/*
 * Turns an Instrument entity into an UpdateInstrument stored-procedure command with one input
 * parameter for each of 33 fields, and maps each parameter name back to its Instrument property.
 * Optional fields are tested first: if the property is null or has no value, the parameter is
 * added with only its name and type; otherwise it is added with the property's value. ID fields
 * and the five Is flags are added directly, with no test. The name map has a case for every
 * parameter the command adds.
 */
using System.Data;
using System.Data.Common;
using BraveNor.LIMS.DAL.BusinessEntities;
using Microsoft.Practices.EnterpriseLibrary.Data;

namespace BraveNor.LIMS.DAL.DataAccess
{
    /// <summary>
    /// Encapsulates the <b>UpdateInstrument</b> stored procedure
    /// UPDATE ONLY
    /// </summary>
    internal class InstrumentUpdateFactory
        : IDbToBusinessEntityNameMapper,
            IUpdateFactory<Instrument>
    {
        #region Constructors
        /// <summary>
        /// Constructs the instance of InstrumentUpdateFactory
        /// </summary>
        public InstrumentUpdateFactory() { }
        #endregion

        #region Public methods

        /// <summary>
        /// Constructs the update command based on the instrument object.
        /// </summary>
        /// <param name="db">The database instance.</param>
        /// <param name="instrument">The instrument to be updated.</param>
        /// <returns>The command that updates the instrument.</returns>
        public DbCommand ConstructUpdateCommand(Database db, Instrument instrument)
        {
            // This only creates the command for the named procedure. Nothing runs against the
            // database in this method.
            DbCommand dbCommand = db.GetStoredProcCommand("UpdateInstrument");

            // instrument must not be null, because this is the first member read and a null entity
            // fails here with NullReferenceException. When Active has no value, the parameter is
            // added by name and type only, with no value argument.
            if (!instrument.Active.HasValue)
                db.AddInParameter(dbCommand, "active", DbType.Boolean);
            else
                db.AddInParameter(dbCommand, "active", DbType.Boolean, instrument.Active);

            // Reference properties such as ArchivePath use the null == test. A null path adds
            // archivePath with no value, while any string, even an empty one, is not null and is
            // passed as that string.
            if (null == instrument.ArchivePath)
                db.AddInParameter(dbCommand, "archivePath", DbType.String);
            else
                db.AddInParameter(dbCommand, "archivePath", DbType.String, instrument.ArchivePath);

            // CalibrationExpireDate is checked with null == rather than HasValue. If the property
            // is a nullable DateTime, the two tests are the same, so a value is passed only when
            // one is set.
            if (null == instrument.CalibrationExpireDate)
                db.AddInParameter(dbCommand, "calibrationExpireDate", DbType.DateTime);
            else
                db.AddInParameter(dbCommand, "calibrationExpireDate", DbType.DateTime, instrument.CalibrationExpireDate);

            // Only HasValue decides here, so a set interval of 0 is still passed as 0. Only a
            // missing interval produces the valueless parameter.
            if (!instrument.CalibrationInterval.HasValue)
                db.AddInParameter(dbCommand, "calibrationInterval", DbType.Int32);
            else
                db.AddInParameter(dbCommand, "calibrationInterval", DbType.Int32, instrument.CalibrationInterval);

            if (null == instrument.CalibrationLastUpdatedDate)
                db.AddInParameter(dbCommand, "calibrationLastUpdatedDate", DbType.DateTime);
            else
                db.AddInParameter(dbCommand, "calibrationLastUpdatedDate", DbType.DateTime, instrument.CalibrationLastUpdatedDate);

            if (null == instrument.CreatedBy)
                db.AddInParameter(dbCommand, "createdBy", DbType.String);
            else
                db.AddInParameter(dbCommand, "createdBy", DbType.String, instrument.CreatedBy);

            if (null == instrument.CreatedOn)
                db.AddInParameter(dbCommand, "createdOn", DbType.DateTime);
            else
                db.AddInParameter(dbCommand, "createdOn", DbType.DateTime, instrument.CreatedOn);

            if (null == instrument.FilePath)
                db.AddInParameter(dbCommand, "filePath", DbType.String);
            else
                db.AddInParameter(dbCommand, "filePath", DbType.String, instrument.FilePath);

            // Flags follows the same rule as CalibrationInterval: no value gives a valueless
            // parameter, and 0 is passed as 0.
            if (!instrument.Flags.HasValue)
                db.AddInParameter(dbCommand, "flags", DbType.Int32);
            else
                db.AddInParameter(dbCommand, "flags", DbType.Int32, instrument.Flags);

            // instrumentConfigurationID, instrumentTypeID, instrumentID and locationID are added
            // with no null test. Whatever those properties hold is passed as the value.
            db.AddInParameter(
                dbCommand,
                "instrumentConfigurationID",
                DbType.Int32,
                instrument.InstrumentConfigurationID
            );

            db.AddInParameter(dbCommand, "instrumentTypeID", DbType.Int32, instrument.InstrumentTypeID);

            db.AddInParameter(dbCommand, "instrumentID", DbType.Int32, instrument.InstrumentID);

            // InstrumentName is checked for null only, so an empty name is passed as an empty
            // string.
            if (null == instrument.InstrumentName)
                db.AddInParameter(dbCommand, "instrumentName", DbType.String);
            else
                db.AddInParameter(dbCommand, "instrumentName", DbType.String, instrument.InstrumentName);

            if (null == instrument.LastUpdatedBy)
                db.AddInParameter(dbCommand, "lastUpdatedBy", DbType.String);
            else
                db.AddInParameter(dbCommand, "lastUpdatedBy", DbType.String, instrument.LastUpdatedBy);

            if (null == instrument.LastUpdatedOn)
                db.AddInParameter(dbCommand, "lastUpdatedOn", DbType.DateTime);
            else
                db.AddInParameter(dbCommand, "lastUpdatedOn", DbType.DateTime, instrument.LastUpdatedOn);

            db.AddInParameter(dbCommand, "locationID", DbType.Int32, instrument.LocationID);

            if (null == instrument.PhysicalLocation)
                db.AddInParameter(dbCommand, "physicalLocation", DbType.String);
            else
                db.AddInParameter(dbCommand, "physicalLocation", DbType.String, instrument.PhysicalLocation);

            if (null == instrument.PortName)
                db.AddInParameter(dbCommand, "portName", DbType.String);
            else
                db.AddInParameter(dbCommand, "portName", DbType.String, instrument.PortName);

            if (null == instrument.SerialNO)
                db.AddInParameter(dbCommand, "serialNO", DbType.String);
            else
                db.AddInParameter(dbCommand, "serialNO", DbType.String, instrument.SerialNO);

            if (null == instrument.InstrumentDescription)
                db.AddInParameter(dbCommand, "instrumentDescription", DbType.String);
            else
                db.AddInParameter(
                    dbCommand,
                    "instrumentDescription",
                    DbType.String,
                    instrument.InstrumentDescription
                );

            // isTMAssignable, isDecommissioned, isOutOfService, isScheduleEnabled and
            // isServiceContract are passed directly. Unlike Active, none of them is tested for a
            // missing value.
            db.AddInParameter(dbCommand, "isTMAssignable", DbType.Boolean, instrument.IsTMAssignable);

            db.AddInParameter(dbCommand, "isDecommissioned", DbType.Boolean, instrument.IsDecommissioned);

            db.AddInParameter(dbCommand, "isOutOfService", DbType.Boolean, instrument.IsOutOfService);

            // The out-of-service date and its by-name are tested separately, as are the
            // decommissioned pair. A date can therefore be sent while its by-name is valueless,
            // and the reverse; this method does not tie them together.
            if (!instrument.OutOfServiceDate.HasValue)
                db.AddInParameter(dbCommand, "outOfServiceDate", DbType.DateTime);
            else
                db.AddInParameter(dbCommand, "outOfServiceDate", DbType.DateTime, instrument.OutOfServiceDate);

            if (null == instrument.OutOfServiceBy)
                db.AddInParameter(dbCommand, "outOfServiceBy", DbType.String);
            else
                db.AddInParameter(dbCommand, "outOfServiceBy", DbType.String, instrument.OutOfServiceBy);

            if (!instrument.DecommissionedDate.HasValue)
                db.AddInParameter(dbCommand, "decommissionedDate", DbType.DateTime);
            else
                db.AddInParameter(dbCommand, "decommissionedDate", DbType.DateTime, instrument.DecommissionedDate);

            if (null == instrument.DecommissionedBy)
                db.AddInParameter(dbCommand, "decommissionedBy", DbType.String);
            else
                db.AddInParameter(dbCommand, "decommissionedBy", DbType.String, instrument.DecommissionedBy);

            db.AddInParameter(dbCommand, "isScheduleEnabled", DbType.Boolean, instrument.IsScheduleEnabled);

            // PurchaseDate and ServiceStartDate are nullable dates. Each one is sent with a value
            // only when HasValue is true.
            if (!instrument.PurchaseDate.HasValue)
                db.AddInParameter(dbCommand, "purchaseDate", DbType.DateTime);
            else
                db.AddInParameter(dbCommand, "purchaseDate", DbType.DateTime, instrument.PurchaseDate);

            if (!instrument.ServiceStartDate.HasValue)
                db.AddInParameter(dbCommand, "serviceStartDate", DbType.DateTime);
            else
                db.AddInParameter(dbCommand, "serviceStartDate", DbType.DateTime, instrument.ServiceStartDate);

            db.AddInParameter(dbCommand, "isServiceContract", DbType.Boolean, instrument.IsServiceContract);

            if (null == instrument.InstrumentTag)
                db.AddInParameter(dbCommand, "instrumentTag", DbType.String);
            else
                db.AddInParameter(dbCommand, "instrumentTag", DbType.String, instrument.InstrumentTag);

            // LabSectionID is a nullable Int32. With no value, the last parameter is added by name
            // and type only.
            if (!instrument.LabSectionID.HasValue)
                db.AddInParameter(dbCommand, "labSectionID", DbType.Int32);
            else
                db.AddInParameter(dbCommand, "labSectionID", DbType.Int32, instrument.LabSectionID);

            // The command is returned without being run, so executing it is left to the caller.
            return dbCommand;
        }

        #endregion

        #region IDbToBusinessEntityNameMap members
        /// <summary>
        /// Maps database parameter name to business entity property name.
        /// </summary>
        /// <param name="dbParameter">The database parameter name.</param>
        /// <returns>The business entity property name.</returns>
        public string MapDbParameterToBusinessEntityProperty(string dbParameter)
        {
            // The switch is exact and case-sensitive. Each camelCase parameter name maps to the
            // property name with its first letter in upper case; for example, "serialNO" becomes
            // "SerialNO" and "isTMAssignable" becomes "IsTMAssignable". All 33 names added in
            // ConstructUpdateCommand have a case.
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
                case "instrumentID":
                    return "InstrumentID";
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
                case "instrumentName":
                    return "InstrumentName";
                case "purchaseDate":
                    return "PurchaseDate";
                case "serviceStartDate":
                    return "ServiceStartDate";
                case "isServiceContract":
                    return "IsServiceContract";
                case "instrumentTag":
                    return "InstrumentTag";
                // When a parameter is added to ConstructUpdateCommand, give it a case here too. A
                // name with no case falls through to the ArgumentException.
                case "instrumentTypeID":
                    return "InstrumentTypeID";
                case "labSectionID":
                    return "LabSectionID";
                default:
                    // An unmatched name throws with the name itself as the message. That includes
                    // null or a differently cased name such as "Active".
                    throw new System.ArgumentException(dbParameter);
            }
        }
        #endregion

    }

}
