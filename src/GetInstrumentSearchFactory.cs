/*
 * Maps one row of an instrument search result onto a new Instrument entity, including the RCount
 * column carried alongside the instrument data. Construct finds every column by name, skips those
 * holding DBNull and copies the rest with each property's typed getter. It neither reads ahead nor
 * closes the reader. The caller moves to each row and calls it once per row.
 */
using System;
using System.Data;
using System.Text;
using BraveNor.LIMS.DAL.BusinessEntities;


namespace BraveNor.LIMS.DAL.DataAccess
{
    /// <summary>
    /// Stateless, so a single instance can be reused across rows and calls.
    /// </summary>
    internal class GetInstrumentSearchFactory: IDomainObjectFactory<Instrument>
    {
        #region IDomainObjectFactory<Instrument> Members

        /// <summary>
        /// Every named column must exist in the result set or GetOrdinal throws. Extra columns in
        /// the result set are not read.
        /// </summary>
        public Instrument Construct(IDataReader reader)
        {
            // Properties whose columns are DBNull keep the new Instrument's initial values.
            Instrument entity = new Instrument();
        
            // RCount is copied onto every entity like an ordinary column, once per row.
            int idxRCount = reader.GetOrdinal("RCount");
            if (!reader.IsDBNull(idxRCount))
                entity.RCount = reader.GetInt32(idxRCount);
        
            // InstrumentID, LocationID, InstrumentConfigurationID, InstrumentTypeID and
            // LabSectionID are all read with GetInt32, so each of those columns must be a 32-bit
            // integer type.
            int idxInstrumentID = reader.GetOrdinal("InstrumentID");
            if (!reader.IsDBNull(idxInstrumentID))
                entity.InstrumentID = reader.GetInt32(idxInstrumentID);

            int idxLocationID = reader.GetOrdinal("LocationID");
            if (!reader.IsDBNull(idxLocationID))
                entity.LocationID = reader.GetInt32(idxLocationID);

            int idxInstrumentConfigurationID = reader.GetOrdinal("InstrumentConfigurationID");
            if (!reader.IsDBNull(idxInstrumentConfigurationID))
                entity.InstrumentConfigurationID = reader.GetInt32(idxInstrumentConfigurationID);

            int idxPhysicalLocation = reader.GetOrdinal("PhysicalLocation");
            if (!reader.IsDBNull(idxPhysicalLocation))
                entity.PhysicalLocation = reader.GetString(idxPhysicalLocation);

            int idxSerialNO = reader.GetOrdinal("SerialNO");
            if (!reader.IsDBNull(idxSerialNO))
                entity.SerialNO = reader.GetString(idxSerialNO);

            int idxPortName = reader.GetOrdinal("PortName");
            if (!reader.IsDBNull(idxPortName))
                entity.PortName = reader.GetString(idxPortName);

            // FilePath and ArchivePath are copied as plain strings; nothing here checks that they
            // exist or are well formed.
            int idxFilePath = reader.GetOrdinal("FilePath");
            if (!reader.IsDBNull(idxFilePath))
                entity.FilePath = reader.GetString(idxFilePath);

            int idxArchivePath = reader.GetOrdinal("ArchivePath");
            if (!reader.IsDBNull(idxArchivePath))
                entity.ArchivePath = reader.GetString(idxArchivePath);

            int idxActive = reader.GetOrdinal("Active");
            if (!reader.IsDBNull(idxActive))
                entity.Active = reader.GetBoolean(idxActive);

            int idxFlags = reader.GetOrdinal("Flags");
            if (!reader.IsDBNull(idxFlags))
                entity.Flags = reader.GetInt32(idxFlags);

            int idxLastUpdatedOn = reader.GetOrdinal("LastUpdatedOn");
            if (!reader.IsDBNull(idxLastUpdatedOn))
                entity.LastUpdatedOn = reader.GetDateTime(idxLastUpdatedOn);

            int idxLastUpdatedBy = reader.GetOrdinal("LastUpdatedBy");
            if (!reader.IsDBNull(idxLastUpdatedBy))
                entity.LastUpdatedBy = reader.GetString(idxLastUpdatedBy);

            int idxCreatedOn = reader.GetOrdinal("CreatedOn");
            if (!reader.IsDBNull(idxCreatedOn))
                entity.CreatedOn = reader.GetDateTime(idxCreatedOn);

            int idxCreatedBy = reader.GetOrdinal("CreatedBy");
            if (!reader.IsDBNull(idxCreatedBy))
                entity.CreatedBy = reader.GetString(idxCreatedBy);

            // CalibrationInterval is read as an Int32 on its own. The expiry and last-updated
            // dates are read separately and are not derived from it here.
            int idxCalibrationInterval = reader.GetOrdinal("CalibrationInterval");
            if (!reader.IsDBNull(idxCalibrationInterval))
                entity.CalibrationInterval = reader.GetInt32(idxCalibrationInterval);

            int idxCalibrationExpireDate = reader.GetOrdinal("CalibrationExpireDate");
            if (!reader.IsDBNull(idxCalibrationExpireDate))
                entity.CalibrationExpireDate = reader.GetDateTime(idxCalibrationExpireDate);

            int idxCalibrationLastUpdatedDate = reader.GetOrdinal("CalibrationLastUpdatedDate");
            if (!reader.IsDBNull(idxCalibrationLastUpdatedDate))
                entity.CalibrationLastUpdatedDate = reader.GetDateTime(idxCalibrationLastUpdatedDate);

            int idxInstrumentName = reader.GetOrdinal("InstrumentName");
            if (!reader.IsDBNull(idxInstrumentName))
                entity.InstrumentName = reader.GetString(idxInstrumentName);

            int idxInstrumentTypeID = reader.GetOrdinal("InstrumentTypeID");
            if (!reader.IsDBNull(idxInstrumentTypeID))
                entity.InstrumentTypeID = reader.GetInt32(idxInstrumentTypeID);

            int idxInstrumentDescription = reader.GetOrdinal("InstrumentDescription");
            if (!reader.IsDBNull(idxInstrumentDescription))
                entity.InstrumentDescription = reader.GetString(idxInstrumentDescription);

            // IsTMAssignable, IsDecommissioned, IsOutOfService, IsScheduleEnabled and
            // IsServiceContract all use GetBoolean, so their columns must be Boolean types.
            int idxIsTMAssignable = reader.GetOrdinal("IsTMAssignable");
            if (!reader.IsDBNull(idxIsTMAssignable))
                entity.IsTMAssignable = reader.GetBoolean(idxIsTMAssignable);

            int idxIsDecommissioned = reader.GetOrdinal("IsDecommissioned");
            if (!reader.IsDBNull(idxIsDecommissioned))
                entity.IsDecommissioned = reader.GetBoolean(idxIsDecommissioned);

            // The out-of-service and decommissioned flags are read independently of their dates
            // and user names. A row may therefore set a flag with a null date, or the other way
            // round, and the entity reflects exactly that.
            int idxIsOutOfService = reader.GetOrdinal("IsOutOfService");
            if (!reader.IsDBNull(idxIsOutOfService))
                entity.IsOutOfService = reader.GetBoolean(idxIsOutOfService);

            int idxOutOfServiceDate = reader.GetOrdinal("OutOfServiceDate");
            if (!reader.IsDBNull(idxOutOfServiceDate))
                entity.OutOfServiceDate = reader.GetDateTime(idxOutOfServiceDate);

            int idxOutOfServiceBy = reader.GetOrdinal("OutOfServiceBy");
            if (!reader.IsDBNull(idxOutOfServiceBy))
                entity.OutOfServiceBy = reader.GetString(idxOutOfServiceBy);

            int idxDecommissionedDate = reader.GetOrdinal("DecommissionedDate");
            if (!reader.IsDBNull(idxDecommissionedDate))
                entity.DecommissionedDate = reader.GetDateTime(idxDecommissionedDate);

            int idxDecommissionedBy = reader.GetOrdinal("DecommissionedBy");
            if (!reader.IsDBNull(idxDecommissionedBy))
                entity.DecommissionedBy = reader.GetString(idxDecommissionedBy);

            int idxIsScheduleEnabled = reader.GetOrdinal("IsScheduleEnabled");
            if (!reader.IsDBNull(idxIsScheduleEnabled))
                entity.IsScheduleEnabled = reader.GetBoolean(idxIsScheduleEnabled);

            // PurchaseDate and ServiceStartDate are read as separate dates with no ordering check
            // between them.
            int idxPurchaseDate = reader.GetOrdinal("PurchaseDate");
            if (!reader.IsDBNull(idxPurchaseDate))
                entity.PurchaseDate = reader.GetDateTime(idxPurchaseDate);

            int idxServiceStartDate = reader.GetOrdinal("ServiceStartDate");
            if (!reader.IsDBNull(idxServiceStartDate))
                entity.ServiceStartDate = reader.GetDateTime(idxServiceStartDate);

            int idxIsServiceContract = reader.GetOrdinal("IsServiceContract");
            if (!reader.IsDBNull(idxIsServiceContract))
                entity.IsServiceContract = reader.GetBoolean(idxIsServiceContract);

            int idxInstrumentTag = reader.GetOrdinal("InstrumentTag");
            if (!reader.IsDBNull(idxInstrumentTag))
                entity.InstrumentTag = reader.GetString(idxInstrumentTag);

            int idxLabSectionID = reader.GetOrdinal("LabSectionID");
            if (!reader.IsDBNull(idxLabSectionID))
                entity.LabSectionID = reader.GetInt32(idxLabSectionID);

            // No cross-field check is made before returning.
            return entity;
        }

        #endregion
    }
}
