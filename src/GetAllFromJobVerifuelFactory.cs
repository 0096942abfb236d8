/*
 * Turns the current row of a data reader into a new JobVerifuel entity. For each column it finds
 * the position by name, skips the column when it holds a database NULL, and otherwise reads it
 * with the typed getter that matches the property. Columns are found by name, so their order in
 * the result set does not matter, but every name must be present. The class has no fields and
 * keeps no state between calls. The caller owns the reader and must have it on a row before
 * calling Construct.
 */
using System;
using BraveNor.LIMS.DAL.BusinessEntities;
using BraveNor.LIMS.DAL.DataAccess.Generic;

namespace BraveNor.LIMS.DAL.DataAccess
{ 
    /// <summary>
    /// Implements the domain object factory contract for JobVerifuel; with no fields to carry over,
    /// one instance can be reused for any number of rows.
    /// </summary>
    internal class GetAllFromJobVerifuelFactory : IDomainObjectFactory<JobVerifuel>
    {
		#region IDomainObjectFactory<JobVerifuel> Members

        /// <summary>
        /// Reads only the reader's current row and never calls Read or disposes the reader, so
        /// moving through the result set and closing it stay with the caller.
        /// </summary>
        public JobVerifuel Construct(System.Data.IDataReader reader)
        {
            // A fresh object per call means no value can carry over from a previous row;
            // properties whose columns are NULL keep whatever the JobVerifuel constructor gives
            // them.
            JobVerifuel domainObject = new JobVerifuel();

             //Row Identity [JobID]
            int field0Index =  reader.GetOrdinal("JobID");
			// Every column below follows this same pattern: GetOrdinal turns the name into a
			// position and fails if the result set has no such column, and IsDBNull guards the
			// typed getter, which cannot read a NULL value.
			if (!reader.IsDBNull(field0Index))
			{
			  // JobID is read as a 64-bit integer with GetInt64, while the other ID columns use
			  // GetInt32, so the stored column type must match each width.
			  domainObject.JobID = reader.GetInt64(field0Index);
			}


            //Column FleetID
            int field1Ordinal = reader.GetOrdinal("FleetID");
            if (!reader.IsDBNull(field1Ordinal))
            {
                // Worked example: a row with FleetID 7 sets FleetID to 7, while a NULL FleetID
                // skips this assignment and leaves the property as constructed.
                domainObject.FleetID = reader.GetInt32(field1Ordinal);
            }



            //Column VesselName
            int field3Ordinal = reader.GetOrdinal("VesselName");
            if (!reader.IsDBNull(field3Ordinal))
            {
                // Text columns are assigned exactly as GetString returns them, with no trimming or
                // conversion in this method.
                domainObject.VesselName = reader.GetString(field3Ordinal);
            }



            //Column ClientOrderNo
            int field4Ordinal = reader.GetOrdinal("ClientOrderNo");
            if (!reader.IsDBNull(field4Ordinal))
            {
                domainObject.ClientOrderNo = reader.GetString(field4Ordinal);
            }




            int field6Ordinal = reader.GetOrdinal("BunkerDate");
            if (!reader.IsDBNull(field6Ordinal))
            {
                // BunkerDate is read with GetDateTime, and no time-zone adjustment is applied
                // here.
                domainObject.BunkerDate = reader.GetDateTime(field6Ordinal);
            }



            //Column GradeOrdered
            int field7Ordinal = reader.GetOrdinal("GradeOrdered");
            if (!reader.IsDBNull(field7Ordinal))
            {
                domainObject.GradeOrdered = reader.GetInt32(field7Ordinal);
            }

            //Column GradeSulphurContent
            int field8Ordinal = reader.GetOrdinal("GradeSulphurContent");
            if (!reader.IsDBNull(field8Ordinal))
            {
                domainObject.GradeSulphurContent = reader.GetString(field8Ordinal);
            }

            //Column FuelUsage
            int field9Ordinal = reader.GetOrdinal("FuelUsage");
            if (!reader.IsDBNull(field9Ordinal))
            {
                domainObject.FuelUsage = reader.GetString(field9Ordinal);
            }

            //Column QuantityOrdered
            int field10Ordinal = reader.GetOrdinal("QuantityOrdered");
            if (!reader.IsDBNull(field10Ordinal))
            {
                // QuantityOrdered is read as a whole number, whereas DeliveredQty further down is
                // a decimal; the quantity and its unit ID come from separate columns and are
                // copied with no unit conversion.
                domainObject.QuantityOrdered = reader.GetInt32(field10Ordinal);
            }

            //Column QuantityOrderedUnitID
            int field11Ordinal = reader.GetOrdinal("QuantityOrderedUnitID");
            if (!reader.IsDBNull(field11Ordinal))
            {
                domainObject.QuantityOrderedUnitID = reader.GetInt32(field11Ordinal);
            }

            //Column Supplier
            int field12Ordinal = reader.GetOrdinal("Supplier");
            if (!reader.IsDBNull(field12Ordinal))
            {
                domainObject.Supplier = reader.GetString(field12Ordinal);
            }

            //Column ProductID
            int field13Ordinal = reader.GetOrdinal("ProductID");
            if (!reader.IsDBNull(field13Ordinal))
            {
                domainObject.ProductID = reader.GetInt32(field13Ordinal);
            }

            //Column ProductGradeID
            int field14Ordinal = reader.GetOrdinal("ProductGradeID");
            if (!reader.IsDBNull(field14Ordinal))
            {
                domainObject.ProductGradeID = reader.GetInt32(field14Ordinal);
            }

            //Column ProductGradeSulphurContent
            int field15Ordinal = reader.GetOrdinal("ProductGradeSulphurContent");
            if (!reader.IsDBNull(field15Ordinal))
            {
                domainObject.ProductGradeSulphurContent = reader.GetString(field15Ordinal);
            }

            //Column BunkerInstallation
            int field16Ordinal = reader.GetOrdinal("BunkerInstallation");
            if (!reader.IsDBNull(field16Ordinal))
            {
                domainObject.BunkerInstallation = reader.GetString(field16Ordinal);
            }

            //Column Density
            int field17Ordinal = reader.GetOrdinal("Density");
            if (!reader.IsDBNull(field17Ordinal))
            {
                // Density, like Viscocity, Sulphur and Flashpoint, is read as a string while its
                // unit ID is an integer, so the measured value stays as text and is not parsed
                // into a number here.
                domainObject.Density = reader.GetString(field17Ordinal);
            }

            //Column DensityUnitID
            int field18Ordinal = reader.GetOrdinal("DensityUnitID");
            if (!reader.IsDBNull(field18Ordinal))
            {
                domainObject.DensityUnitID = reader.GetInt32(field18Ordinal);
            }

            //Column Viscocity
            int field19Ordinal = reader.GetOrdinal("Viscocity");
            if (!reader.IsDBNull(field19Ordinal))
            {
                domainObject.Viscocity = reader.GetString(field19Ordinal);
            }

            //Column ViscocityTempurature
            int field20Ordinal = reader.GetOrdinal("ViscocityTempurature");
            if (!reader.IsDBNull(field20Ordinal))
            {
                // ViscocityTempurature uses GetDecimal, so the column must hold a decimal-typed
                // value; a decimal keeps a reading such as 50.5 exactly.
                domainObject.ViscocityTempurature = reader.GetDecimal(field20Ordinal);
            }

            //Column ViscocityTempuratureUnitID
            int field21Ordinal = reader.GetOrdinal("ViscocityTempuratureUnitID");
            if (!reader.IsDBNull(field21Ordinal))
            {
                domainObject.ViscocityTempuratureUnitID = reader.GetInt32(field21Ordinal);
            }

            //Column StartPumping
            int field22Ordinal = reader.GetOrdinal("StartPumping");
            if (!reader.IsDBNull(field22Ordinal))
            {
                // StartPumping and EndPumping are read independently of each other, so this method
                // places no ordering rule on them, and either one may stay unset when its column
                // is NULL.
                domainObject.StartPumping = reader.GetDateTime(field22Ordinal);
            }

            //Column Sulphur
            int field23Ordinal = reader.GetOrdinal("Sulphur");
            if (!reader.IsDBNull(field23Ordinal))
            {
                domainObject.Sulphur = reader.GetString(field23Ordinal);
            }

            //Column SulphurUnitID
            int field24Ordinal = reader.GetOrdinal("SulphurUnitID");
            if (!reader.IsDBNull(field24Ordinal))
            {
                domainObject.SulphurUnitID = reader.GetInt32(field24Ordinal);
            }

            //Column EndPumping
            int field25Ordinal = reader.GetOrdinal("EndPumping");
            if (!reader.IsDBNull(field25Ordinal))
            {
                domainObject.EndPumping = reader.GetDateTime(field25Ordinal);
            }

            //Column Flashpoint
            int field26Ordinal = reader.GetOrdinal("Flashpoint");
            if (!reader.IsDBNull(field26Ordinal))
            {
                domainObject.Flashpoint = reader.GetString(field26Ordinal);
            }

            //Column FlashpointUnitID
            int field27Ordinal = reader.GetOrdinal("FlashpointUnitID");
            if (!reader.IsDBNull(field27Ordinal))
            {
                domainObject.FlashpointUnitID = reader.GetInt32(field27Ordinal);
            }

            //Column DeliveredVolume
            int field28Ordinal = reader.GetOrdinal("DeliveredVolume");
            if (!reader.IsDBNull(field28Ordinal))
            {
                // DeliveredVolume, DeliveredTempurature, DeliveredQty and PumpingRate are
                // decimals, each followed by its own unit ID column; value and unit are stored
                // side by side, and no conversion happens between them.
                domainObject.DeliveredVolume = reader.GetDecimal(field28Ordinal);
            }

            //Column DeliveredVolumeUnitID
            int field29Ordinal = reader.GetOrdinal("DeliveredVolumeUnitID");
            if (!reader.IsDBNull(field29Ordinal))
            {
                domainObject.DeliveredVolumeUnitID = reader.GetInt32(field29Ordinal);
            }

            //Column DeliveredTempurature
            int field30Ordinal = reader.GetOrdinal("DeliveredTempurature");
            if (!reader.IsDBNull(field30Ordinal))
            {
                domainObject.DeliveredTempurature = reader.GetDecimal(field30Ordinal);
            }

            //Column DeliveredTempuratureUnitID
            int field31Ordinal = reader.GetOrdinal("DeliveredTempuratureUnitID");
            if (!reader.IsDBNull(field31Ordinal))
            {
                domainObject.DeliveredTempuratureUnitID = reader.GetInt32(field31Ordinal);
            }

            //Column DeliveredQty
            int field32Ordinal = reader.GetOrdinal("DeliveredQty");
            if (!reader.IsDBNull(field32Ordinal))
            {
                domainObject.DeliveredQty = reader.GetDecimal(field32Ordinal);
            }

            //Column DeliveredQtyUnitID
            int field33Ordinal = reader.GetOrdinal("DeliveredQtyUnitID");
            if (!reader.IsDBNull(field33Ordinal))
            {
                domainObject.DeliveredQtyUnitID = reader.GetInt32(field33Ordinal);
            }

            //Column WeatherCondition
            int field34Ordinal = reader.GetOrdinal("WeatherCondition");
            if (!reader.IsDBNull(field34Ordinal))
            {
                domainObject.WeatherCondition = reader.GetString(field34Ordinal);
            }

            //Column SeaState
            int field35Ordinal = reader.GetOrdinal("SeaState");
            if (!reader.IsDBNull(field35Ordinal))
            {
                domainObject.SeaState = reader.GetString(field35Ordinal);
            }

            //Column PumpingRate
            int field36Ordinal = reader.GetOrdinal("PumpingRate");
            if (!reader.IsDBNull(field36Ordinal))
            {
                domainObject.PumpingRate = reader.GetDecimal(field36Ordinal);
            }

            //Column PumpingRateUnitID
            int field37Ordinal = reader.GetOrdinal("PumpingRateUnitID");
            if (!reader.IsDBNull(field37Ordinal))
            {
                domainObject.PumpingRateUnitID = reader.GetInt32(field37Ordinal);
            }

            //Column FuelTemperatureDelivery
            int field38Ordinal = reader.GetOrdinal("FuelTemperatureDelivery");
            if (!reader.IsDBNull(field38Ordinal))
            {
                domainObject.FuelTemperatureDelivery = reader.GetDecimal(field38Ordinal);
            }

            //Column FuelTemperatureDeliveryUnitID
            int field39Ordinal = reader.GetOrdinal("FuelTemperatureDeliveryUnitID");
            if (!reader.IsDBNull(field39Ordinal))
            {
                domainObject.FuelTemperatureDeliveryUnitID = reader.GetInt32(field39Ordinal);
            }

            //Column Feedback
            int field40Ordinal = reader.GetOrdinal("Feedback");
            if (!reader.IsDBNull(field40Ordinal))
            {
                domainObject.Feedback = reader.GetString(field40Ordinal);
            }

            //Column IsNoticeGiven
            int field41Ordinal = reader.GetOrdinal("IsNoticeGiven");
            if (!reader.IsDBNull(field41Ordinal))
            {
                // IsNoticeGiven is read with GetBoolean, so the column must have a boolean type
                // such as a bit; a NULL leaves the property as constructed.
                domainObject.IsNoticeGiven = reader.GetBoolean(field41Ordinal);
            }

            //Column SampleGivenTo
            int field42Ordinal = reader.GetOrdinal("SampleGivenTo");
            if (!reader.IsDBNull(field42Ordinal))
            {
                domainObject.SampleGivenTo = reader.GetString(field42Ordinal);
            }

            //Column SepConfiguration
            int field43Ordinal = reader.GetOrdinal("SepConfiguration");
            if (!reader.IsDBNull(field43Ordinal))
            {
                domainObject.SepConfiguration = reader.GetString(field43Ordinal);
            }

            //Column SepInletTemperature
            int field44Ordinal = reader.GetOrdinal("SepInletTemperature");
            if (!reader.IsDBNull(field44Ordinal))
            {
                // SepInletTemperature and SepInletFlowRate are whole numbers read with GetInt32,
                // unlike the decimal temperatures above, so these properties cannot hold
                // fractional values.
                domainObject.SepInletTemperature = reader.GetInt32(field44Ordinal);
            }

            //Column SepInletTempUnitID
            int field45Ordinal = reader.GetOrdinal("SepInletTempUnitID");
            if (!reader.IsDBNull(field45Ordinal))
            {
                domainObject.SepInletTempUnitID = reader.GetInt32(field45Ordinal);
            }

            //Column SepInletFlowRate
            int field46Ordinal = reader.GetOrdinal("SepInletFlowRate");
            if (!reader.IsDBNull(field46Ordinal))
            {
                domainObject.SepInletFlowRate = reader.GetInt32(field46Ordinal);
            }

            //Column SepInletFlowRateUnitID
            int field47Ordinal = reader.GetOrdinal("SepInletFlowRateUnitID");
            if (!reader.IsDBNull(field47Ordinal))
            {
                domainObject.SepInletFlowRateUnitID = reader.GetInt32(field47Ordinal);
            }

            //Column VesselLocation
            int field48Ordinal = reader.GetOrdinal("VesselLocation");
            if (!reader.IsDBNull(field48Ordinal))
            {
                domainObject.VesselLocation = reader.GetString(field48Ordinal);
            }

            //Column Flags
            int field49Ordinal = reader.GetOrdinal("Flags");
            if (!reader.IsDBNull(field49Ordinal))
            {
              // Flags is copied as a raw integer, and no individual bits are interpreted here.
              domainObject.Flags = reader.GetInt32(field49Ordinal);
            }


            //Column CreatedOn
            int field50Ordinal = reader.GetOrdinal("CreatedOn");
            if (!reader.IsDBNull(field50Ordinal))
            {
              // CreatedOn, CreatedBy, LastUpdatedOn and LastUpdatedBy are copied like any other
              // column; this factory only reads them and never sets them itself.
              domainObject.CreatedOn = reader.GetDateTime(field50Ordinal);
            }


            //Column CreatedBy
            int field51Ordinal = reader.GetOrdinal("CreatedBy");
            if (!reader.IsDBNull(field51Ordinal))
            {
                domainObject.CreatedBy = reader.GetString(field51Ordinal);
            }

            //Column LastUpdatedOn
            int field52Ordinal = reader.GetOrdinal("LastUpdatedOn");
            if (!reader.IsDBNull(field52Ordinal))
            {
              domainObject.LastUpdatedOn = reader.GetDateTime(field52Ordinal);
            }


            //Column LastUpdatedBy
            int field53Ordinal = reader.GetOrdinal("LastUpdatedBy");
            if (!reader.IsDBNull(field53Ordinal))
            {
                domainObject.LastUpdatedBy = reader.GetString(field53Ordinal);
            }

            // The entity is returned even when every column was NULL, in which case only the
            // constructor's values remain, so this method never returns null.
            return domainObject;
        }
		#endregion
    }
}
