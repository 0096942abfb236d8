/*
 * Builds a full JobVerifuel entity from the current row of a job search result. Construct reads
 * the fuel details, measurements with their unit IDs, separator settings and audit fields. It then
 * reads the job, asset and sample fields. Each column is found by name and checked for database
 * null, then copied with a typed getter; null columns leave the property untouched. Because
 * assignments run top to bottom, a column read a second time overwrites the earlier assignment
 * with that column's value. The reader must already be on a row and is not advanced.
 */
using System;
using System.Text;
using System.Data;
using BraveNor.LIMS.DAL.BusinessEntities;

namespace BraveNor.LIMS.DAL.DataAccess
{
    /// <summary>
    /// This factory expects many more columns than GetBunkJobVerifuelSearchFactory. A result set
    /// shaped for the bunker search would fail here on the first column it lacks.
    /// </summary>
    internal class GetJobVerifuelSearchFactory : IDomainObjectFactory<JobVerifuel>
    {
        /// <summary>
        /// The caller owns the reader and its position; this method reads exactly one row.
        /// </summary>
        public JobVerifuel Construct(IDataReader reader)
        {
            JobVerifuel businessEntity = new JobVerifuel();
            // Every GetOrdinal call throws when its column is missing, so the result set must
            // carry every name below even if the values are null.
            System.Int32 rowSequence = reader.GetOrdinal("RCount");
            if (!reader.IsDBNull(rowSequence))
                businessEntity.RCount = reader.GetInt32(rowSequence);

            // JobID is a 64-bit value; FleetID and the other IDs in this block are 32-bit.
            rowSequence = reader.GetOrdinal("JobID");
            if (!reader.IsDBNull(rowSequence))
                businessEntity.JobID = reader.GetInt64(rowSequence);

            rowSequence = reader.GetOrdinal("FleetID");
            if (!reader.IsDBNull(rowSequence))
                businessEntity.FleetID = reader.GetInt32(rowSequence);

            rowSequence = reader.GetOrdinal("VesselName");
            if (!reader.IsDBNull(rowSequence))
                businessEntity.VesselName = reader.GetString(rowSequence);

            rowSequence = reader.GetOrdinal("ClientOrderNo");
            if (!reader.IsDBNull(rowSequence))
                businessEntity.ClientOrderNo = reader.GetString(rowSequence);

            rowSequence = reader.GetOrdinal("BunkerDate");
            if (!reader.IsDBNull(rowSequence))
                businessEntity.BunkerDate = reader.GetDateTime(rowSequence);

            // GradeOrdered holds an integer ID, while the sulphur content that follows is kept as
            // text.
            rowSequence = reader.GetOrdinal("GradeOrdered");
            if (!reader.IsDBNull(rowSequence))
                businessEntity.GradeOrdered = reader.GetInt32(rowSequence);

            rowSequence = reader.GetOrdinal("GradeSulphurContent");
            if (!reader.IsDBNull(rowSequence))
                businessEntity.GradeSulphurContent = reader.GetString(rowSequence);

            rowSequence = reader.GetOrdinal("FuelUsage");
            if (!reader.IsDBNull(rowSequence))
                businessEntity.FuelUsage = reader.GetString(rowSequence);

            // QuantityOrdered is an integer and is paired with QuantityOrderedUnitID. The value
            // and its unit are read separately, so either can be null on its own.
            rowSequence = reader.GetOrdinal("QuantityOrdered");
            if (!reader.IsDBNull(rowSequence))
                businessEntity.QuantityOrdered = reader.GetInt32(rowSequence);

            rowSequence = reader.GetOrdinal("QuantityOrderedUnitID");
            if (!reader.IsDBNull(rowSequence))
                businessEntity.QuantityOrderedUnitID = reader.GetInt32(rowSequence);

            rowSequence = reader.GetOrdinal("Supplier");
            if (!reader.IsDBNull(rowSequence))
                businessEntity.Supplier = reader.GetString(rowSequence);

            rowSequence = reader.GetOrdinal("ProductID");
            if (!reader.IsDBNull(rowSequence))
                businessEntity.ProductID = reader.GetInt32(rowSequence);

            rowSequence = reader.GetOrdinal("ProductGradeID");
            if (!reader.IsDBNull(rowSequence))
                businessEntity.ProductGradeID = reader.GetInt32(rowSequence);

            rowSequence = reader.GetOrdinal("ProductGradeSulphurContent");
            if (!reader.IsDBNull(rowSequence))
                businessEntity.ProductGradeSulphurContent = reader.GetString(rowSequence);

            rowSequence = reader.GetOrdinal("BunkerInstallation");
            if (!reader.IsDBNull(rowSequence))
                businessEntity.BunkerInstallation = reader.GetString(rowSequence);

            // Density, Viscocity, Sulphur and Flashpoint are read as strings. The value columns
            // that follow for temperatures, volumes and rates are decimals instead, so the
            // database types must match each getter.
            rowSequence = reader.GetOrdinal("Density");
            if (!reader.IsDBNull(rowSequence))
                businessEntity.Density = reader.GetString(rowSequence);

            rowSequence = reader.GetOrdinal("DensityUnitID");
            if (!reader.IsDBNull(rowSequence))
                businessEntity.DensityUnitID = reader.GetInt32(rowSequence);

            // The names Viscocity and ViscocityTempurature are spelled exactly as the result-set
            // columns and the entity properties. Correcting the spelling on only one side breaks
            // the lookup.
            rowSequence = reader.GetOrdinal("Viscocity");
            if (!reader.IsDBNull(rowSequence))
                businessEntity.Viscocity = reader.GetString(rowSequence);

            // Viscosity temperature is a decimal with its own unit ID, separate from the string
            // viscosity value.
            rowSequence = reader.GetOrdinal("ViscocityTempurature");
            if (!reader.IsDBNull(rowSequence))
                businessEntity.ViscocityTempurature = reader.GetDecimal(rowSequence);

            rowSequence = reader.GetOrdinal("ViscocityTempuratureUnitID");
            if (!reader.IsDBNull(rowSequence))
                businessEntity.ViscocityTempuratureUnitID = reader.GetInt32(rowSequence);

            // StartPumping and EndPumping are independent DateTime columns; nothing here checks
            // that one comes before the other.
            rowSequence = reader.GetOrdinal("StartPumping");
            if (!reader.IsDBNull(rowSequence))
                businessEntity.StartPumping = reader.GetDateTime(rowSequence);

            rowSequence = reader.GetOrdinal("Sulphur");
            if (!reader.IsDBNull(rowSequence))
                businessEntity.Sulphur = reader.GetString(rowSequence);

            rowSequence = reader.GetOrdinal("SulphurUnitID");
            if (!reader.IsDBNull(rowSequence))
                businessEntity.SulphurUnitID = reader.GetInt32(rowSequence);

            rowSequence = reader.GetOrdinal("EndPumping");
            if (!reader.IsDBNull(rowSequence))
                businessEntity.EndPumping = reader.GetDateTime(rowSequence);

            rowSequence = reader.GetOrdinal("Flashpoint");
            if (!reader.IsDBNull(rowSequence))
                businessEntity.Flashpoint = reader.GetString(rowSequence);

            rowSequence = reader.GetOrdinal("FlashpointUnitID");
            if (!reader.IsDBNull(rowSequence))
                businessEntity.FlashpointUnitID = reader.GetInt32(rowSequence);

            // Each delivered measurement comes as a decimal value followed by an integer unit ID.
            // For example, DeliveredVolume 500.25 with DeliveredVolumeUnitID 3 stays as two
            // separate properties, and no conversion happens here.
            rowSequence = reader.GetOrdinal("DeliveredVolume");
            if (!reader.IsDBNull(rowSequence))
                businessEntity.DeliveredVolume = reader.GetDecimal(rowSequence);

            rowSequence = reader.GetOrdinal("DeliveredVolumeUnitID");
            if (!reader.IsDBNull(rowSequence))
                businessEntity.DeliveredVolumeUnitID = reader.GetInt32(rowSequence);

            rowSequence = reader.GetOrdinal("DeliveredTempurature");
            if (!reader.IsDBNull(rowSequence))
                businessEntity.DeliveredTempurature = reader.GetDecimal(rowSequence);

            rowSequence = reader.GetOrdinal("DeliveredTempuratureUnitID");
            if (!reader.IsDBNull(rowSequence))
                businessEntity.DeliveredTempuratureUnitID = reader.GetInt32(rowSequence);

            rowSequence = reader.GetOrdinal("DeliveredQty");
            if (!reader.IsDBNull(rowSequence))
                businessEntity.DeliveredQty = reader.GetDecimal(rowSequence);

            rowSequence = reader.GetOrdinal("DeliveredQtyUnitID");
            if (!reader.IsDBNull(rowSequence))
                businessEntity.DeliveredQtyUnitID = reader.GetInt32(rowSequence);

            rowSequence = reader.GetOrdinal("WeatherCondition");
            if (!reader.IsDBNull(rowSequence))
                businessEntity.WeatherCondition = reader.GetString(rowSequence);

            rowSequence = reader.GetOrdinal("SeaState");
            if (!reader.IsDBNull(rowSequence))
                businessEntity.SeaState = reader.GetString(rowSequence);

            rowSequence = reader.GetOrdinal("PumpingRate");
            if (!reader.IsDBNull(rowSequence))
                businessEntity.PumpingRate = reader.GetDecimal(rowSequence);

            rowSequence = reader.GetOrdinal("PumpingRateUnitID");
            if (!reader.IsDBNull(rowSequence))
                businessEntity.PumpingRateUnitID = reader.GetInt32(rowSequence);

            rowSequence = reader.GetOrdinal("FuelTemperatureDelivery");
            if (!reader.IsDBNull(rowSequence))
                businessEntity.FuelTemperatureDelivery = reader.GetDecimal(rowSequence);

            rowSequence = reader.GetOrdinal("FuelTemperatureDeliveryUnitID");
            if (!reader.IsDBNull(rowSequence))
                businessEntity.FuelTemperatureDeliveryUnitID = reader.GetInt32(rowSequence);

            rowSequence = reader.GetOrdinal("Feedback");
            if (!reader.IsDBNull(rowSequence))
                businessEntity.Feedback = reader.GetString(rowSequence);

            // IsNoticeGiven is read with GetBoolean, so the column must be a bit/boolean type. An
            // integer column would fail the read.
            rowSequence = reader.GetOrdinal("IsNoticeGiven");
            if (!reader.IsDBNull(rowSequence))
                businessEntity.IsNoticeGiven = reader.GetBoolean(rowSequence);

            rowSequence = reader.GetOrdinal("SampleGivenTo");
            if (!reader.IsDBNull(rowSequence))
                businessEntity.SampleGivenTo = reader.GetString(rowSequence);

            rowSequence = reader.GetOrdinal("SepConfiguration");
            if (!reader.IsDBNull(rowSequence))
                businessEntity.SepConfiguration = reader.GetString(rowSequence);

            // The separator inlet temperature and flow rate are whole numbers (GetInt32), unlike
            // the decimal delivery temperatures above.
            rowSequence = reader.GetOrdinal("SepInletTemperature");
            if (!reader.IsDBNull(rowSequence))
                businessEntity.SepInletTemperature = reader.GetInt32(rowSequence);

            rowSequence = reader.GetOrdinal("SepInletTempUnitID");
            if (!reader.IsDBNull(rowSequence))
                businessEntity.SepInletTempUnitID = reader.GetInt32(rowSequence);

            rowSequence = reader.GetOrdinal("SepInletFlowRate");
            if (!reader.IsDBNull(rowSequence))
                businessEntity.SepInletFlowRate = reader.GetInt32(rowSequence);

            rowSequence = reader.GetOrdinal("SepInletFlowRateUnitID");
            if (!reader.IsDBNull(rowSequence))
                businessEntity.SepInletFlowRateUnitID = reader.GetInt32(rowSequence);

            rowSequence = reader.GetOrdinal("VesselLocation");
            if (!reader.IsDBNull(rowSequence))
                businessEntity.VesselLocation = reader.GetString(rowSequence);

            // Flags is copied as a raw 32-bit integer; no bit is interpreted here.
            rowSequence = reader.GetOrdinal("Flags");
            if (!reader.IsDBNull(rowSequence))
                businessEntity.Flags = reader.GetInt32(rowSequence);

            // The audit columns CreatedOn, CreatedBy, LastUpdatedOn and LastUpdatedBy are read as
            // they are stored.
            rowSequence = reader.GetOrdinal("CreatedOn");
            if (!reader.IsDBNull(rowSequence))
                businessEntity.CreatedOn = reader.GetDateTime(rowSequence);

            rowSequence = reader.GetOrdinal("CreatedBy");
            if (!reader.IsDBNull(rowSequence))
                businessEntity.CreatedBy = reader.GetString(rowSequence);

            rowSequence = reader.GetOrdinal("LastUpdatedOn");
            if (!reader.IsDBNull(rowSequence))
                businessEntity.LastUpdatedOn = reader.GetDateTime(rowSequence);

            rowSequence = reader.GetOrdinal("LastUpdatedBy");
            if (!reader.IsDBNull(rowSequence))
                businessEntity.LastUpdatedBy = reader.GetString(rowSequence);



            // JobID is read again from the same column name, so this assigns the value already set
            // above. The block from here adds job, asset and sample fields.
            rowSequence = reader.GetOrdinal("JobID");
            if (!reader.IsDBNull(rowSequence))
                businessEntity.JobID = reader.GetInt64(rowSequence);

            rowSequence = reader.GetOrdinal("JobName");
            if (!reader.IsDBNull(rowSequence))
                businessEntity.JobName = reader.GetString(rowSequence);

            rowSequence = reader.GetOrdinal("AssetID");
            if (!reader.IsDBNull(rowSequence))
                businessEntity.AssetID = reader.GetInt32(rowSequence);

            rowSequence = reader.GetOrdinal("TerminalID");
            if (!reader.IsDBNull(rowSequence))
                businessEntity.TerminalID = reader.GetInt32(rowSequence);

            rowSequence = reader.GetOrdinal("AssetNo");
            if (!reader.IsDBNull(rowSequence))
                businessEntity.AssetNo = reader.GetString(rowSequence);

            rowSequence = reader.GetOrdinal("AssetName");
            if (!reader.IsDBNull(rowSequence))
                businessEntity.AssetName = reader.GetString(rowSequence);

            // SampleID is 64-bit like JobID.
            rowSequence = reader.GetOrdinal("SampleID");
            if (!reader.IsDBNull(rowSequence))
                businessEntity.SampleID = reader.GetInt64(rowSequence);

            // Here the column is SealNumber (singular). The bunker search factory reads
            // SealNumbers into the same property.
            rowSequence = reader.GetOrdinal("SealNumber");
            if (!reader.IsDBNull(rowSequence))
                businessEntity.SealNumber = reader.GetString(rowSequence);

            // The column is named Sample_StatusID but fills SampleStatusID. The underscore must
            // stay in step with the result set.
            rowSequence = reader.GetOrdinal("Sample_StatusID");
            if (!reader.IsDBNull(rowSequence))
                businessEntity.SampleStatusID = reader.GetInt32(rowSequence);

            // ProductGradeID, Supplier and BunkerInstallation repeat names read earlier, so each
            // repeat reassigns the same column value.
            rowSequence = reader.GetOrdinal("ProductGradeID");
            if (!reader.IsDBNull(rowSequence))
                businessEntity.ProductGradeID = reader.GetInt32(rowSequence);

            rowSequence = reader.GetOrdinal("Supplier");
            if (!reader.IsDBNull(rowSequence))
                businessEntity.Supplier = reader.GetString(rowSequence);

            rowSequence = reader.GetOrdinal("BunkerInstallation");
            if (!reader.IsDBNull(rowSequence))
                businessEntity.BunkerInstallation = reader.GetString(rowSequence);

            // LocationID appears only in this block; it is not read earlier in the method.
            rowSequence = reader.GetOrdinal("LocationID");
            if (!reader.IsDBNull(rowSequence))
                businessEntity.LocationID = reader.GetInt32(rowSequence);
          
            // The entity is returned even if every column was null, and then holds only its
            // initial values.
            return businessEntity;
        }
    }
}
