/*
 * Turns the current row of a data reader into a new Instrument, copying each column into the
 * property of the same name. Each column is found by name through GetOrdinal, so the result set
 * must contain every one of these columns, in any order, or the lookup fails. A column holding
 * DBNull is skipped, and its property keeps whatever value a new Instrument starts with. The
 * caller must already have positioned the reader on a row, because Construct never calls Read or
 * moves the reader.
 */
using System;
using BraveNor.LIMS.DAL.BusinessEntities;
using System.Data;

namespace BraveNor.LIMS.DAL.DataAccess
{
	/// <summary>
	/// Has no fields, so one instance can build any number of rows.
	/// </summary>
	internal class GetAllFromInstrumentFactory : IDomainObjectFactory<Instrument>
    {
        public Instrument Construct(IDataReader reader)
        {
            // A new entity on each call keeps values from an earlier row out of this one.
            Instrument instrument = new Instrument();
            // Ordinals are looked up by name on every call, one lookup per column per row, which
            // makes the code independent of column order.
            var InstrumentIDIndex = reader.GetOrdinal("InstrumentID");
            // The IsDBNull guard is needed because typed getters such as GetInt32 cannot yield a
            // null; when the ID is DBNull the property is left unset.
            if (!reader.IsDBNull(InstrumentIDIndex))
                instrument.InstrumentID = reader.GetInt32(InstrumentIDIndex);
            var InstrumentTypeIDIndex = reader.GetOrdinal("InstrumentTypeID");
            if (!reader.IsDBNull(InstrumentTypeIDIndex))
                instrument.InstrumentTypeID = reader.GetInt32(InstrumentTypeIDIndex);
            // String columns are copied as returned, with no trimming; an empty string is kept as
            // it is, and only DBNull is skipped.
            var InstrumentNameIndex = reader.GetOrdinal("InstrumentName");
            if (!reader.IsDBNull(InstrumentNameIndex))
                instrument.InstrumentName = reader.GetString(InstrumentNameIndex);
            // GetBoolean expects the column to hold a boolean value; this code converts no numeric
            // or text values.
            var ActiveIndex = reader.GetOrdinal("Active");
            if (!reader.IsDBNull(ActiveIndex))
                instrument.Active = reader.GetBoolean(ActiveIndex);
            var ArchivePathIndex = reader.GetOrdinal("ArchivePath");
            if (!reader.IsDBNull(ArchivePathIndex))
                instrument.ArchivePath = reader.GetString(ArchivePathIndex);
            // Date columns are read as DateTime with no time-zone handling, so the column must
            // hold a date/time type.
            var CalibrationExpireDateIndex = reader.GetOrdinal("CalibrationExpireDate");
            if (!reader.IsDBNull(CalibrationExpireDateIndex))
                instrument.CalibrationExpireDate = reader.GetDateTime(CalibrationExpireDateIndex);
            // The interval is copied as a plain integer; nothing here derives
            // CalibrationExpireDate from it and the last update date.
            var CalibrationIntervalIndex = reader.GetOrdinal("CalibrationInterval");
            if (!reader.IsDBNull(CalibrationIntervalIndex))
                instrument.CalibrationInterval = reader.GetInt32(CalibrationIntervalIndex);
            var CalibrationLastUpdatedDateIndex = reader.GetOrdinal("CalibrationLastUpdatedDate");
            if (!reader.IsDBNull(CalibrationLastUpdatedDateIndex))
                instrument.CalibrationLastUpdatedDate = reader.GetDateTime(CalibrationLastUpdatedDateIndex);
            // Audit columns are read like any other column; this factory sets no audit values of
            // its own.
            var CreatedByIndex = reader.GetOrdinal("CreatedBy");
            if (!reader.IsDBNull(CreatedByIndex))
                instrument.CreatedBy = reader.GetString(CreatedByIndex);
            var CreatedOnIndex = reader.GetOrdinal("CreatedOn");
            if (!reader.IsDBNull(CreatedOnIndex))
                instrument.CreatedOn = reader.GetDateTime(CreatedOnIndex);
            var FilePathIndex = reader.GetOrdinal("FilePath");
            if (!reader.IsDBNull(FilePathIndex))
                instrument.FilePath = reader.GetString(FilePathIndex);
            // Flags is copied as a raw integer, and no bit in it is interpreted here.
            var FlagsIndex = reader.GetOrdinal("Flags");
            if (!reader.IsDBNull(FlagsIndex))
                instrument.Flags = reader.GetInt32(FlagsIndex);
            var InstrumentConfigurationIDIndex = reader.GetOrdinal("InstrumentConfigurationID");
            if (!reader.IsDBNull(InstrumentConfigurationIDIndex))
                instrument.InstrumentConfigurationID = reader.GetInt32(InstrumentConfigurationIDIndex);
            var LastUpdatedByIndex = reader.GetOrdinal("LastUpdatedBy");
            if (!reader.IsDBNull(LastUpdatedByIndex))
                instrument.LastUpdatedBy = reader.GetString(LastUpdatedByIndex);
            var LastUpdatedOnIndex = reader.GetOrdinal("LastUpdatedOn");
            if (!reader.IsDBNull(LastUpdatedOnIndex))
                instrument.LastUpdatedOn = reader.GetDateTime(LastUpdatedOnIndex);
            // Identifiers such as LocationID are copied as plain integers, and no related record
            // is loaded.
            var LocationIDIndex = reader.GetOrdinal("LocationID");
            if (!reader.IsDBNull(LocationIDIndex))
                instrument.LocationID = reader.GetInt32(LocationIDIndex);
            var PhysicalLocationIndex = reader.GetOrdinal("PhysicalLocation");
            if (!reader.IsDBNull(PhysicalLocationIndex))
                instrument.PhysicalLocation = reader.GetString(PhysicalLocationIndex);
            var PortNameIndex = reader.GetOrdinal("PortName");
            if (!reader.IsDBNull(PortNameIndex))
                instrument.PortName = reader.GetString(PortNameIndex);
            var SerialNOIndex = reader.GetOrdinal("SerialNO");
            if (!reader.IsDBNull(SerialNOIndex))
                instrument.SerialNO = reader.GetString(SerialNOIndex);
            var InstrumentDescriptionIndex = reader.GetOrdinal("InstrumentDescription");
            if (!reader.IsDBNull(InstrumentDescriptionIndex))
                instrument.InstrumentDescription = reader.GetString(InstrumentDescriptionIndex);
            // Each boolean status column is read on its own, so a row can come back with, for
            // example, IsOutOfService true while OutOfServiceDate stays unset because that column
            // is DBNull.
            var IsTMAssignableIndex = reader.GetOrdinal("IsTMAssignable");
            if (!reader.IsDBNull(IsTMAssignableIndex))
                instrument.IsTMAssignable = reader.GetBoolean(IsTMAssignableIndex);
            var IsDecommissionedIndex = reader.GetOrdinal("IsDecommissioned");
            if (!reader.IsDBNull(IsDecommissionedIndex))
                instrument.IsDecommissioned = reader.GetBoolean(IsDecommissionedIndex);
            var IsOutOfServiceIndex = reader.GetOrdinal("IsOutOfService");
            if (!reader.IsDBNull(IsOutOfServiceIndex))
                instrument.IsOutOfService = reader.GetBoolean(IsOutOfServiceIndex);
            var OutOfServiceDateIndex = reader.GetOrdinal("OutOfServiceDate");
            if (!reader.IsDBNull(OutOfServiceDateIndex))
                instrument.OutOfServiceDate = reader.GetDateTime(OutOfServiceDateIndex);
            var OutOfServiceByIndex = reader.GetOrdinal("OutOfServiceBy");
            if (!reader.IsDBNull(OutOfServiceByIndex))
                instrument.OutOfServiceBy = reader.GetString(OutOfServiceByIndex);
            // The decommission date and user are likewise read independently of IsDecommissioned,
            // and no consistency between them is enforced.
            var DecommissionedDateIndex = reader.GetOrdinal("DecommissionedDate");
            if (!reader.IsDBNull(DecommissionedDateIndex))
                instrument.DecommissionedDate = reader.GetDateTime(DecommissionedDateIndex);
            var DecommissionedByIndex = reader.GetOrdinal("DecommissionedBy");
            if (!reader.IsDBNull(DecommissionedByIndex))
                instrument.DecommissionedBy = reader.GetString(DecommissionedByIndex);
            var IsScheduleEnabledIndex = reader.GetOrdinal("IsScheduleEnabled");
            if (!reader.IsDBNull(IsScheduleEnabledIndex))
                instrument.IsScheduleEnabled = reader.GetBoolean(IsScheduleEnabledIndex);
            var PurchaseDateIndex = reader.GetOrdinal("PurchaseDate");
            if (!reader.IsDBNull(PurchaseDateIndex))
                instrument.PurchaseDate = reader.GetDateTime(PurchaseDateIndex);
            var ServiceStartDateIndex = reader.GetOrdinal("ServiceStartDate");
            if (!reader.IsDBNull(ServiceStartDateIndex))
                instrument.ServiceStartDate = reader.GetDateTime(ServiceStartDateIndex);
            var IsServiceContractIndex = reader.GetOrdinal("IsServiceContract");
            if (!reader.IsDBNull(IsServiceContractIndex))
                instrument.IsServiceContract = reader.GetBoolean(IsServiceContractIndex);
            var InstrumentTagIndex = reader.GetOrdinal("InstrumentTag");
            if (!reader.IsDBNull(InstrumentTagIndex))
                instrument.InstrumentTag = reader.GetString(InstrumentTagIndex);
            // Adding a field needs a property and a matching guarded read, and the query feeding
            // this reader must return the new column, or GetOrdinal fails for every row.
            var LabSectionIDIndex = reader.GetOrdinal("LabSectionID");
            if (!reader.IsDBNull(LabSectionIDIndex))
                instrument.LabSectionID = reader.GetInt32(LabSectionIDIndex);
            // Properties whose columns were DBNull keep their initial values; every other one is
            // filled from the row.
            return instrument;
        }
    }
}
