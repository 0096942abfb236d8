using System;
using System.Data;
using BraveNor.LIMS.DAL.BusinessEntities;
using BraveNor.LIMS.DAL.DataAccess.Generic;

namespace BraveNor.LIMS.DAL.DataAccess
{
    /// <summary>
    /// Builds one JobVerifuel from the current row of the result set that the
    /// ProcessManyJobVerifuelXML procedure returns. It does not advance the reader, so the caller
    /// positions it on each row.
    /// </summary>
    internal class ProcessManyJobVerifuelXMLFactory : IDomainObjectFactory<JobVerifuel>
    {
        #region IDomainObjectFactory<JobVerifuel> Members
        /// <summary>
        /// This method creates a new instance of the <see cref="JobVerifuel"/>.
        /// </summary>
        ///
        /// <param name="reader">
        /// <para>
        /// An <see cref="IDataReader"/> that represents the <see cref="JobVerifuel"/>.
        /// </para>
        /// <para>
        /// The 'reader' must contain a column named 'JobID'.
        /// </para>
        /// <para>
        /// The 'reader' must contain a column named 'FleetID'.
        /// </para>
        /// <para>
        /// The 'reader' must contain a column named 'VesselName'.
        /// </para>
        /// <para>
        /// The 'reader' must contain a column named 'ClientOrderNo'.
        /// </para>
        /// <para>
        /// The 'reader' must contain a column named 'BunkerDate'.
        /// </para>
        /// <para>
        /// The 'reader' must contain a column named 'GradeOrdered'.
        /// </para>
        /// <para>
        /// The 'reader' must contain a column named 'GradeSulphurContent'.
        /// </para>
        /// <para>
        /// The 'reader' must contain a column named 'FuelUsage'.
        /// </para>
        /// <para>
        /// The 'reader' must contain a column named 'QuantityOrdered'.
        /// </para>
        /// <para>
        /// The 'reader' must contain a column named 'QuantityOrderedUnitID'.
        /// </para>
        /// <para>
        /// The 'reader' must contain a column named 'Supplier'.
        /// </para>
        /// <para>
        /// The 'reader' must contain a column named 'ProductID'.
        /// </para>
        /// <para>
        /// The 'reader' must contain a column named 'ProductGradeID'.
        /// </para>
        /// <para>
        /// The 'reader' must contain a column named 'ProductGradeSulphurContent'.
        /// </para>
        /// <para>
        /// The 'reader' must contain a column named 'BunkerInstallation'.
        /// </para>
        /// <para>
        /// The 'reader' must contain a column named 'Density'.
        /// </para>
        /// <para>
        /// The 'reader' must contain a column named 'DensityUnitID'.
        /// </para>
        /// <para>
        /// The 'reader' must contain a column named 'Viscocity'.
        /// </para>
        /// <para>
        /// The 'reader' must contain a column named 'ViscocityTempurature'.
        /// </para>
        /// <para>
        /// The 'reader' must contain a column named 'ViscocityTempuratureUnitID'.
        /// </para>
        /// <para>
        /// The 'reader' must contain a column named 'StartPumping'.
        /// </para>
        /// <para>
        /// The 'reader' must contain a column named 'Sulphur'.
        /// </para>
        /// <para>
        /// The 'reader' must contain a column named 'SulphurUnitID'.
        /// </para>
        /// <para>
        /// The 'reader' must contain a column named 'EndPumping'.
        /// </para>
        /// <para>
        /// The 'reader' must contain a column named 'Flashpoint'.
        /// </para>
        /// <para>
        /// The 'reader' must contain a column named 'FlashpointUnitID'.
        /// </para>
        /// <para>
        /// The 'reader' must contain a column named 'DeliveredVolume'.
        /// </para>
        /// <para>
        /// The 'reader' must contain a column named 'DeliveredVolumeUnitID'.
        /// </para>
        /// <para>
        /// The 'reader' must contain a column named 'DeliveredTempurature'.
        /// </para>
        /// <para>
        /// The 'reader' must contain a column named 'DeliveredTempuratureUnitID'.
        /// </para>
        /// <para>
        /// The 'reader' must contain a column named 'DeliveredQty'.
        /// </para>
        /// <para>
        /// The 'reader' must contain a column named 'DeliveredQtyUnitID'.
        /// </para>
        /// <para>
        /// The 'reader' must contain a column named 'WeatherCondition'.
        /// </para>
        /// <para>
        /// The 'reader' must contain a column named 'SeaState'.
        /// </para>
        /// <para>
        /// The 'reader' must contain a column named 'PumpingRate'.
        /// </para>
        /// <para>
        /// The 'reader' must contain a column named 'PumpingRateUnitID'.
        /// </para>
        /// <para>
        /// The 'reader' must contain a column named 'FuelTemperatureDelivery'.
        /// </para>
        /// <para>
        /// The 'reader' must contain a column named 'FuelTemperatureDeliveryUnitID'.
        /// </para>
        /// <para>
        /// The 'reader' must contain a column named 'Feedback'.
        /// </para>
        /// <para>
        /// The 'reader' must contain a column named 'IsNoticeGiven'.
        /// </para>
        /// <para>
        /// The 'reader' must contain a column named 'SampleGivenTo'.
        /// </para>
        /// <para>
        /// The 'reader' must contain a column named 'SepConfiguration'.
        /// </para>
        /// <para>
        /// The 'reader' must contain a column named 'SepInletTemperature'.
        /// </para>
        /// <para>
        /// The 'reader' must contain a column named 'SepInletTempUnitID'.
        /// </para>
        /// <para>
        /// The 'reader' must contain a column named 'SepInletFlowRate'.
        /// </para>
        /// <para>
        /// The 'reader' must contain a column named 'SepInletFlowRateUnitID'.
        /// </para>
        /// <para>
        /// The 'reader' must contain a column named 'VesselLocation'.
        /// </para>
        /// <para>
        /// The 'reader' must contain a column named 'Flags'.
        /// </para>
        /// <para>
        /// The 'reader' must contain a column named 'CreatedOn'.
        /// </para>
        /// <para>
        /// The 'reader' must contain a column named 'CreatedBy'.
        /// </para>
        /// <para>
        /// The 'reader' must contain a column named 'LastUpdatedOn'.
        /// </para>
        /// <para>
        /// The 'reader' must contain a column named 'LastUpdatedBy'.
        /// </para>
        /// <para>
        /// The 'reader' must contain a column named 'ActionRequired'.
        /// </para>
        /// </param>
        ///
        /// <returns>A new instance of <see cref="JobVerifuel"/>.</returns>
        public JobVerifuel Construct(IDataReader reader)
        {
            // Any column that holds NULL leaves the matching property at whatever value the new
            // instance starts with. Callers therefore cannot tell a NULL column from one that held
            // that starting value.
            var jobVerifuel = new JobVerifuel();

            // GetOrdinal looks columns up by name, so the order of columns in the result set does
            // not matter. A column missing from the result set makes this call throw before any
            // property is set.
            var jobIDFieldIndex = reader.GetOrdinal("JobID");

            // Every column below follows the same pattern: check for NULL first, then read with a
            // typed getter. The typed getter throws if the column's type does not match, so JobID
            // must come back as a 64-bit integer here.
            if (!reader.IsDBNull(jobIDFieldIndex))
                jobVerifuel.JobID = reader.GetInt64(jobIDFieldIndex);

            // FleetID is read as a 32-bit integer, unlike JobID, which is 64-bit. Widening the
            // column in the result set would make GetInt32 throw.
            var fleetIDFieldIndex = reader.GetOrdinal("FleetID");

            if (!reader.IsDBNull(fleetIDFieldIndex))
                jobVerifuel.FleetID = reader.GetInt32(fleetIDFieldIndex);

            var vesselNameFieldIndex = reader.GetOrdinal("VesselName");

            if (!reader.IsDBNull(vesselNameFieldIndex))
                jobVerifuel.VesselName = reader.GetString(vesselNameFieldIndex);

            var clientOrderNoFieldIndex = reader.GetOrdinal("ClientOrderNo");

            if (!reader.IsDBNull(clientOrderNoFieldIndex))
                jobVerifuel.ClientOrderNo = reader.GetString(clientOrderNoFieldIndex);

            var bunkerDateFieldIndex = reader.GetOrdinal("BunkerDate");

            // BunkerDate must be a date/time column. Reading a text date here would throw rather
            // than be parsed.
            if (!reader.IsDBNull(bunkerDateFieldIndex))
                jobVerifuel.BunkerDate = reader.GetDateTime(bunkerDateFieldIndex);

            var gradeOrderedFieldIndex = reader.GetOrdinal("GradeOrdered");

            if (!reader.IsDBNull(gradeOrderedFieldIndex))
                jobVerifuel.GradeOrdered = reader.GetInt32(gradeOrderedFieldIndex);

            // The sulphur content for the grade is read as text, not as a number. Any numeric
            // formatting therefore comes from the procedure.
            var gradeSulphurContentFieldIndex = reader.GetOrdinal("GradeSulphurContent");

            if (!reader.IsDBNull(gradeSulphurContentFieldIndex))
                jobVerifuel.GradeSulphurContent = reader.GetString(gradeSulphurContentFieldIndex);

            var fuelUsageFieldIndex = reader.GetOrdinal("FuelUsage");

            if (!reader.IsDBNull(fuelUsageFieldIndex))
                jobVerifuel.FuelUsage = reader.GetString(fuelUsageFieldIndex);

            // QuantityOrdered is a whole number here, while DeliveredQty further down is a
            // decimal. The two columns are not interchangeable.
            var quantityOrderedFieldIndex = reader.GetOrdinal("QuantityOrdered");

            if (!reader.IsDBNull(quantityOrderedFieldIndex))
                jobVerifuel.QuantityOrdered = reader.GetInt32(quantityOrderedFieldIndex);

            var quantityOrderedUnitIDFieldIndex = reader.GetOrdinal("QuantityOrderedUnitID");

            if (!reader.IsDBNull(quantityOrderedUnitIDFieldIndex))
                jobVerifuel.QuantityOrderedUnitID = reader.GetInt32(quantityOrderedUnitIDFieldIndex);

            var supplierFieldIndex = reader.GetOrdinal("Supplier");

            if (!reader.IsDBNull(supplierFieldIndex))
                jobVerifuel.Supplier = reader.GetString(supplierFieldIndex);

            var productIDFieldIndex = reader.GetOrdinal("ProductID");

            if (!reader.IsDBNull(productIDFieldIndex))
                jobVerifuel.ProductID = reader.GetInt32(productIDFieldIndex);

            var productGradeIDFieldIndex = reader.GetOrdinal("ProductGradeID");

            if (!reader.IsDBNull(productGradeIDFieldIndex))
                jobVerifuel.ProductGradeID = reader.GetInt32(productGradeIDFieldIndex);

            // The product grade's sulphur content is also text, which matches GradeSulphurContent
            // above.
            var productGradeSulphurContentFieldIndex = reader.GetOrdinal("ProductGradeSulphurContent");

            if (!reader.IsDBNull(productGradeSulphurContentFieldIndex))
                jobVerifuel.ProductGradeSulphurContent = reader.GetString(productGradeSulphurContentFieldIndex);

            var bunkerInstallationFieldIndex = reader.GetOrdinal("BunkerInstallation");

            if (!reader.IsDBNull(bunkerInstallationFieldIndex))
                jobVerifuel.BunkerInstallation = reader.GetString(bunkerInstallationFieldIndex);

            // Density, Viscocity, Sulphur and Flashpoint are read as strings, while the
            // temperatures, volume and rate columns are read as decimals. Changing a column's SQL
            // type requires changing the getter here too.
            var densityFieldIndex = reader.GetOrdinal("Density");

            if (!reader.IsDBNull(densityFieldIndex))
                jobVerifuel.Density = reader.GetString(densityFieldIndex);

            var densityUnitIDFieldIndex = reader.GetOrdinal("DensityUnitID");

            if (!reader.IsDBNull(densityUnitIDFieldIndex))
                jobVerifuel.DensityUnitID = reader.GetInt32(densityUnitIDFieldIndex);

            // Column names such as 'Viscocity' and 'ViscocityTempurature' must match the result
            // set exactly as they are spelled. GetOrdinal fails on any other spelling.
            var viscocityFieldIndex = reader.GetOrdinal("Viscocity");

            if (!reader.IsDBNull(viscocityFieldIndex))
                jobVerifuel.Viscocity = reader.GetString(viscocityFieldIndex);

            // The viscosity temperature is read as a decimal, paired with its own unit ID column
            // in the next step.
            var viscocityTempuratureFieldIndex = reader.GetOrdinal("ViscocityTempurature");

            if (!reader.IsDBNull(viscocityTempuratureFieldIndex))
                jobVerifuel.ViscocityTempurature = reader.GetDecimal(viscocityTempuratureFieldIndex);

            var viscocityTempuratureUnitIDFieldIndex = reader.GetOrdinal("ViscocityTempuratureUnitID");

            if (!reader.IsDBNull(viscocityTempuratureUnitIDFieldIndex))
                jobVerifuel.ViscocityTempuratureUnitID = reader.GetInt32(viscocityTempuratureUnitIDFieldIndex);

            // StartPumping and EndPumping are read on their own. Nothing here checks that the end
            // comes after the start.
            var startPumpingFieldIndex = reader.GetOrdinal("StartPumping");

            if (!reader.IsDBNull(startPumpingFieldIndex))
                jobVerifuel.StartPumping = reader.GetDateTime(startPumpingFieldIndex);

            var sulphurFieldIndex = reader.GetOrdinal("Sulphur");

            if (!reader.IsDBNull(sulphurFieldIndex))
                jobVerifuel.Sulphur = reader.GetString(sulphurFieldIndex);

            var sulphurUnitIDFieldIndex = reader.GetOrdinal("SulphurUnitID");

            if (!reader.IsDBNull(sulphurUnitIDFieldIndex))
                jobVerifuel.SulphurUnitID = reader.GetInt32(sulphurUnitIDFieldIndex);

            var endPumpingFieldIndex = reader.GetOrdinal("EndPumping");

            if (!reader.IsDBNull(endPumpingFieldIndex))
                jobVerifuel.EndPumping = reader.GetDateTime(endPumpingFieldIndex);

            var flashpointFieldIndex = reader.GetOrdinal("Flashpoint");

            if (!reader.IsDBNull(flashpointFieldIndex))
                jobVerifuel.Flashpoint = reader.GetString(flashpointFieldIndex);

            var flashpointUnitIDFieldIndex = reader.GetOrdinal("FlashpointUnitID");

            if (!reader.IsDBNull(flashpointUnitIDFieldIndex))
                jobVerifuel.FlashpointUnitID = reader.GetInt32(flashpointUnitIDFieldIndex);

            // Each measured value has a separate unit ID column. A value can be present while its
            // unit is NULL, or the reverse, because each column is checked for NULL independently.
            var deliveredVolumeFieldIndex = reader.GetOrdinal("DeliveredVolume");

            if (!reader.IsDBNull(deliveredVolumeFieldIndex))
                jobVerifuel.DeliveredVolume = reader.GetDecimal(deliveredVolumeFieldIndex);

            var deliveredVolumeUnitIDFieldIndex = reader.GetOrdinal("DeliveredVolumeUnitID");

            if (!reader.IsDBNull(deliveredVolumeUnitIDFieldIndex))
                jobVerifuel.DeliveredVolumeUnitID = reader.GetInt32(deliveredVolumeUnitIDFieldIndex);

            var deliveredTempuratureFieldIndex = reader.GetOrdinal("DeliveredTempurature");

            if (!reader.IsDBNull(deliveredTempuratureFieldIndex))
                jobVerifuel.DeliveredTempurature = reader.GetDecimal(deliveredTempuratureFieldIndex);

            var deliveredTempuratureUnitIDFieldIndex = reader.GetOrdinal("DeliveredTempuratureUnitID");

            if (!reader.IsDBNull(deliveredTempuratureUnitIDFieldIndex))
                jobVerifuel.DeliveredTempuratureUnitID = reader.GetInt32(deliveredTempuratureUnitIDFieldIndex);

            // DeliveredQty is a decimal, whereas QuantityOrdered above is an Int32.
            var deliveredQtyFieldIndex = reader.GetOrdinal("DeliveredQty");

            if (!reader.IsDBNull(deliveredQtyFieldIndex))
                jobVerifuel.DeliveredQty = reader.GetDecimal(deliveredQtyFieldIndex);

            var deliveredQtyUnitIDFieldIndex = reader.GetOrdinal("DeliveredQtyUnitID");

            if (!reader.IsDBNull(deliveredQtyUnitIDFieldIndex))
                jobVerifuel.DeliveredQtyUnitID = reader.GetInt32(deliveredQtyUnitIDFieldIndex);

            var weatherConditionFieldIndex = reader.GetOrdinal("WeatherCondition");

            if (!reader.IsDBNull(weatherConditionFieldIndex))
                jobVerifuel.WeatherCondition = reader.GetString(weatherConditionFieldIndex);

            var seaStateFieldIndex = reader.GetOrdinal("SeaState");

            if (!reader.IsDBNull(seaStateFieldIndex))
                jobVerifuel.SeaState = reader.GetString(seaStateFieldIndex);

            var pumpingRateFieldIndex = reader.GetOrdinal("PumpingRate");

            if (!reader.IsDBNull(pumpingRateFieldIndex))
                jobVerifuel.PumpingRate = reader.GetDecimal(pumpingRateFieldIndex);

            var pumpingRateUnitIDFieldIndex = reader.GetOrdinal("PumpingRateUnitID");

            if (!reader.IsDBNull(pumpingRateUnitIDFieldIndex))
                jobVerifuel.PumpingRateUnitID = reader.GetInt32(pumpingRateUnitIDFieldIndex);

            var fuelTemperatureDeliveryFieldIndex = reader.GetOrdinal("FuelTemperatureDelivery");

            if (!reader.IsDBNull(fuelTemperatureDeliveryFieldIndex))
                jobVerifuel.FuelTemperatureDelivery = reader.GetDecimal(fuelTemperatureDeliveryFieldIndex);

            var fuelTemperatureDeliveryUnitIDFieldIndex = reader.GetOrdinal("FuelTemperatureDeliveryUnitID");

            if (!reader.IsDBNull(fuelTemperatureDeliveryUnitIDFieldIndex))
                jobVerifuel.FuelTemperatureDeliveryUnitID = reader.GetInt32(fuelTemperatureDeliveryUnitIDFieldIndex);

            var feedbackFieldIndex = reader.GetOrdinal("Feedback");

            if (!reader.IsDBNull(feedbackFieldIndex))
                jobVerifuel.Feedback = reader.GetString(feedbackFieldIndex);

            // IsNoticeGiven must be a bit/boolean column. An integer column would make GetBoolean
            // throw.
            var isNoticeGivenFieldIndex = reader.GetOrdinal("IsNoticeGiven");

            if (!reader.IsDBNull(isNoticeGivenFieldIndex))
                jobVerifuel.IsNoticeGiven = reader.GetBoolean(isNoticeGivenFieldIndex);

            var sampleGivenToFieldIndex = reader.GetOrdinal("SampleGivenTo");

            if (!reader.IsDBNull(sampleGivenToFieldIndex))
                jobVerifuel.SampleGivenTo = reader.GetString(sampleGivenToFieldIndex);

            var sepConfigurationFieldIndex = reader.GetOrdinal("SepConfiguration");

            if (!reader.IsDBNull(sepConfigurationFieldIndex))
                jobVerifuel.SepConfiguration = reader.GetString(sepConfigurationFieldIndex);

            // SepInletTemperature and SepInletFlowRate are whole numbers. Fractional values would
            // need a decimal column and GetDecimal.
            var sepInletTemperatureFieldIndex = reader.GetOrdinal("SepInletTemperature");

            if (!reader.IsDBNull(sepInletTemperatureFieldIndex))
                jobVerifuel.SepInletTemperature = reader.GetInt32(sepInletTemperatureFieldIndex);

            var sepInletTempUnitIDFieldIndex = reader.GetOrdinal("SepInletTempUnitID");

            if (!reader.IsDBNull(sepInletTempUnitIDFieldIndex))
                jobVerifuel.SepInletTempUnitID = reader.GetInt32(sepInletTempUnitIDFieldIndex);

            var sepInletFlowRateFieldIndex = reader.GetOrdinal("SepInletFlowRate");

            if (!reader.IsDBNull(sepInletFlowRateFieldIndex))
                jobVerifuel.SepInletFlowRate = reader.GetInt32(sepInletFlowRateFieldIndex);

            var sepInletFlowRateUnitIDFieldIndex = reader.GetOrdinal("SepInletFlowRateUnitID");

            if (!reader.IsDBNull(sepInletFlowRateUnitIDFieldIndex))
                jobVerifuel.SepInletFlowRateUnitID = reader.GetInt32(sepInletFlowRateUnitIDFieldIndex);

            var vesselLocationFieldIndex = reader.GetOrdinal("VesselLocation");

            if (!reader.IsDBNull(vesselLocationFieldIndex))
                jobVerifuel.VesselLocation = reader.GetString(vesselLocationFieldIndex);

            // Flags is read as a raw Int32 and passed through unchanged. No bits are interpreted
            // here.
            var flagsFieldIndex = reader.GetOrdinal("Flags");

            if (!reader.IsDBNull(flagsFieldIndex))
                jobVerifuel.Flags = reader.GetInt32(flagsFieldIndex);

            // The audit columns CreatedOn, CreatedBy, LastUpdatedOn and LastUpdatedBy are copied
            // as stored. Nothing here sets them.
            var createdOnFieldIndex = reader.GetOrdinal("CreatedOn");

            if (!reader.IsDBNull(createdOnFieldIndex))
                jobVerifuel.CreatedOn = reader.GetDateTime(createdOnFieldIndex);

            var createdByFieldIndex = reader.GetOrdinal("CreatedBy");

            if (!reader.IsDBNull(createdByFieldIndex))
                jobVerifuel.CreatedBy = reader.GetString(createdByFieldIndex);

            var lastUpdatedOnFieldIndex = reader.GetOrdinal("LastUpdatedOn");

            if (!reader.IsDBNull(lastUpdatedOnFieldIndex))
                jobVerifuel.LastUpdatedOn = reader.GetDateTime(lastUpdatedOnFieldIndex);

            var lastUpdatedByFieldIndex = reader.GetOrdinal("LastUpdatedBy");

            if (!reader.IsDBNull(lastUpdatedByFieldIndex))
                jobVerifuel.LastUpdatedBy = reader.GetString(lastUpdatedByFieldIndex);

            var actionRequiredFieldIndex = reader.GetOrdinal("ActionRequired");

            if (!reader.IsDBNull(actionRequiredFieldIndex))
                jobVerifuel.ActionRequired = reader.GetString(actionRequiredFieldIndex);

            // The object is returned even when every column was NULL. It is never null.
            return jobVerifuel;
        }
        #endregion
    }
}
