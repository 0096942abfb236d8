/*
 * Builds a stored-procedure command that writes a JobVerifuel entity's values to the database, and
 * maps that command's parameter names back to the entity's property names. ConstructUpdateCommand
 * takes an Enterprise Library Database and the entity, creates a command for "UpdateJobVerifuel",
 * and adds one input parameter per property in a fixed order. Most properties are checked for null
 * first, so a null property is added without a value rather than skipped.
 * MapDbParameterToBusinessEntityProperty is the reverse lookup: it turns each parameter name into
 * its property name and rejects any other name. The class holds no fields, so the two methods
 * share no state and can be called in any order on one instance.
 */
using System;
using System.Data;
using Microsoft.Practices.EnterpriseLibrary.Data;
using BraveNor.LIMS.DAL.DataAccess.Generic;
using BraveNor.LIMS.DAL.BusinessEntities;
using System.Data.Common;
using System.Data.SqlClient;
using System.Globalization;
using BraveNor.LIMS.DAL.DataAccess;


namespace BraveNor.LIMS.DAL.DataAccess
{
    /// <summary>
    /// Implements both the update-command contract and the name-mapping contract, so the parameter
    /// names added in ConstructUpdateCommand and the case labels in
    /// MapDbParameterToBusinessEntityProperty have to be kept in step by hand.
    /// </summary>
    internal class JobVerifuelUpdateFactory : IDbToBusinessEntityNameMapper, IUpdateFactory<JobVerifuel>
    {
        /// <summary>
        /// Empty constructor; there is nothing to initialise because every call works only from its
        /// arguments.
        /// </summary>
        public JobVerifuelUpdateFactory()
        {
        }

        /// <summary>
        /// Builds the command but does not execute it; the caller runs it against db. The entity is
        /// not validated: a null jobVerifuel throws NullReferenceException on the first property
        /// read, before any further parameter is added.
        /// </summary>
        public DbCommand ConstructUpdateCommand(Database db, JobVerifuel jobVerifuel)
        {
        // The procedure name and every parameter name below must match the stored procedure's own
        // parameters, since binding is by name.
        DbCommand cmd = db.GetStoredProcCommand("UpdateJobVerifuel");
				// JobID is added unconditionally as Int64; it is the only parameter typed Int64
				// here.
				db.AddInParameter(cmd, "jobID", DbType.Int64,  jobVerifuel.JobID);
				
				// Each property follows this pattern. When the value is null, the overload without
				// a value is used, and otherwise the value is passed. Because one branch always
				// runs, the parameter is always present, so the procedure receives the same set of
				// parameters whatever the entity holds.
				if (jobVerifuel.FleetID == null)
					db.AddInParameter(cmd, "fleetID", DbType.Int32);
				else
					db.AddInParameter(cmd, "fleetID", DbType.Int32,jobVerifuel.FleetID);
				
				if (jobVerifuel.VesselName == null)
					db.AddInParameter(cmd, "vesselName", DbType.String);
				else
					db.AddInParameter(cmd, "vesselName", DbType.String,jobVerifuel.VesselName);
				
				if (jobVerifuel.ClientOrderNo == null)
					db.AddInParameter(cmd, "clientOrderNo", DbType.String);
				else
					db.AddInParameter(cmd, "clientOrderNo", DbType.String,jobVerifuel.ClientOrderNo);
				
				// Date properties go as DateTime; a null BunkerDate still produces a bunkerDate
				// parameter, only without a value.
				if (jobVerifuel.BunkerDate == null)
					db.AddInParameter(cmd, "bunkerDate", DbType.DateTime);
				else
					db.AddInParameter(cmd, "bunkerDate", DbType.DateTime,jobVerifuel.BunkerDate);
				
				if (jobVerifuel.GradeOrdered == null)
					db.AddInParameter(cmd, "gradeOrdered", DbType.String);
				else
					db.AddInParameter(cmd, "gradeOrdered", DbType.String,jobVerifuel.GradeOrdered);
				
				if (jobVerifuel.GradeSulphurContent == null)
					db.AddInParameter(cmd, "gradeSulphurContent", DbType.String);
				else
					db.AddInParameter(cmd, "gradeSulphurContent", DbType.String,jobVerifuel.GradeSulphurContent);
				
				if (jobVerifuel.FuelUsage == null)
					db.AddInParameter(cmd, "fuelUsage", DbType.String);
				else
					db.AddInParameter(cmd, "fuelUsage", DbType.String,jobVerifuel.FuelUsage);
				
				// Quantities ordered are sent as Int32, while the delivered quantities further
				// down use Decimal.
				if (jobVerifuel.QuantityOrdered == null)
					db.AddInParameter(cmd, "quantityOrdered", DbType.Int32);
				else
					db.AddInParameter(cmd, "quantityOrdered", DbType.Int32,jobVerifuel.QuantityOrdered);
				
				if (jobVerifuel.QuantityOrderedUnitID == null)
					db.AddInParameter(cmd, "quantityOrderedUnitID", DbType.Int32);
				else
					db.AddInParameter(cmd, "quantityOrderedUnitID", DbType.Int32,jobVerifuel.QuantityOrderedUnitID);
				
				if (jobVerifuel.Supplier == null)
					db.AddInParameter(cmd, "supplier", DbType.String);
				else
					db.AddInParameter(cmd, "supplier", DbType.String,jobVerifuel.Supplier);
				
				// ProductID goes through the null branch, but the productGradeID parameter just
				// below does not.
				if (jobVerifuel.ProductID == null)
					db.AddInParameter(cmd, "productID", DbType.Int32);
				else
					db.AddInParameter(cmd, "productID", DbType.Int32,jobVerifuel.ProductID);
				
				// Added with the property value directly, without the null branch used for its
				// neighbours, so whatever ProductGradeID holds is passed as the value.
				db.AddInParameter(cmd, "productGradeID", DbType.Int32,jobVerifuel.ProductGradeID);
				
				if (jobVerifuel.ProductGradeSulphurContent == null)
					db.AddInParameter(cmd, "productGradeSulphurContent", DbType.String);
				else
					db.AddInParameter(cmd, "productGradeSulphurContent", DbType.String,jobVerifuel.ProductGradeSulphurContent);
				
				if (jobVerifuel.BunkerInstallation == null)
					db.AddInParameter(cmd, "bunkerInstallation", DbType.String);
				else
					db.AddInParameter(cmd, "bunkerInstallation", DbType.String,jobVerifuel.BunkerInstallation);
				
				// Density is passed as a String with no null check, while its unit ID just below
				// takes the null branch.
				db.AddInParameter(cmd, "density", DbType.String,jobVerifuel.Density);
				
				if (jobVerifuel.DensityUnitID == null)
					db.AddInParameter(cmd, "densityUnitID", DbType.Int32);
				else
					db.AddInParameter(cmd, "densityUnitID", DbType.Int32,jobVerifuel.DensityUnitID);
				
				// Same as density: the viscocity value is added directly as a String, and only its
				// temperature and unit get the null check.
				db.AddInParameter(cmd, "viscocity", DbType.String,jobVerifuel.Viscocity);
				
				// Measurements are sent as a value plus a separate unit ID. Here the temperature
				// is Decimal and viscocityTempuratureUnitID is Int32.
				if (jobVerifuel.ViscocityTempurature == null)
					db.AddInParameter(cmd, "viscocityTempurature", DbType.Decimal);
				else
					db.AddInParameter(cmd, "viscocityTempurature", DbType.Decimal,jobVerifuel.ViscocityTempurature);
				
				if (jobVerifuel.ViscocityTempuratureUnitID == null)
					db.AddInParameter(cmd, "viscocityTempuratureUnitID", DbType.Int32);
				else
					db.AddInParameter(cmd, "viscocityTempuratureUnitID", DbType.Int32,jobVerifuel.ViscocityTempuratureUnitID);
				
				// startPumping is a DateTime; a separate String parameter, startPumpingTime, is
				// added near the end of the method.
				if (jobVerifuel.StartPumping == null)
					db.AddInParameter(cmd, "startPumping", DbType.DateTime);
				else
					db.AddInParameter(cmd, "startPumping", DbType.DateTime,jobVerifuel.StartPumping);
				
				// Sulphur, like density and viscocity, is added directly as a String, and only its
				// unit ID is null-checked.
				db.AddInParameter(cmd, "sulphur", DbType.String,jobVerifuel.Sulphur);
				
				if (jobVerifuel.SulphurUnitID == null)
					db.AddInParameter(cmd, "sulphurUnitID", DbType.Int32);
				else
					db.AddInParameter(cmd, "sulphurUnitID", DbType.Int32,jobVerifuel.SulphurUnitID);
				
				if (jobVerifuel.EndPumping == null)
					db.AddInParameter(cmd, "endPumping", DbType.DateTime);
				else
					db.AddInParameter(cmd, "endPumping", DbType.DateTime,jobVerifuel.EndPumping);
				
				// Flashpoint is added directly as a String; its unit ID follows with the null
				// check.
				db.AddInParameter(cmd, "flashpoint", DbType.String,jobVerifuel.Flashpoint);
				
				if (jobVerifuel.FlashpointUnitID == null)
					db.AddInParameter(cmd, "flashpointUnitID", DbType.Int32);
				else
					db.AddInParameter(cmd, "flashpointUnitID", DbType.Int32,jobVerifuel.FlashpointUnitID);
				
				// The delivered volume, temperature and quantity each send a Decimal value
				// followed by an Int32 unit ID, and every one of the six takes the null branch.
				if (jobVerifuel.DeliveredVolume == null)
					db.AddInParameter(cmd, "deliveredVolume", DbType.Decimal);
				else
					db.AddInParameter(cmd, "deliveredVolume", DbType.Decimal,jobVerifuel.DeliveredVolume);
				
				if (jobVerifuel.DeliveredVolumeUnitID == null)
					db.AddInParameter(cmd, "deliveredVolumeUnitID", DbType.Int32);
				else
					db.AddInParameter(cmd, "deliveredVolumeUnitID", DbType.Int32,jobVerifuel.DeliveredVolumeUnitID);
				
				if (jobVerifuel.DeliveredTempurature == null)
					db.AddInParameter(cmd, "deliveredTempurature", DbType.Decimal);
				else
					db.AddInParameter(cmd, "deliveredTempurature", DbType.Decimal,jobVerifuel.DeliveredTempurature);
				
				if (jobVerifuel.DeliveredTempuratureUnitID == null)
					db.AddInParameter(cmd, "deliveredTempuratureUnitID", DbType.Int32);
				else
					db.AddInParameter(cmd, "deliveredTempuratureUnitID", DbType.Int32,jobVerifuel.DeliveredTempuratureUnitID);
				
				if (jobVerifuel.DeliveredQty == null)
					db.AddInParameter(cmd, "deliveredQty", DbType.Decimal);
				else
					db.AddInParameter(cmd, "deliveredQty", DbType.Decimal,jobVerifuel.DeliveredQty);
				
				if (jobVerifuel.DeliveredQtyUnitID == null)
					db.AddInParameter(cmd, "deliveredQtyUnitID", DbType.Int32);
				else
					db.AddInParameter(cmd, "deliveredQtyUnitID", DbType.Int32,jobVerifuel.DeliveredQtyUnitID);
				
				if (jobVerifuel.WeatherCondition == null)
					db.AddInParameter(cmd, "weatherCondition", DbType.String);
				else
					db.AddInParameter(cmd, "weatherCondition", DbType.String,jobVerifuel.WeatherCondition);
				
				if (jobVerifuel.SeaState == null)
					db.AddInParameter(cmd, "seaState", DbType.String);
				else
					db.AddInParameter(cmd, "seaState", DbType.String,jobVerifuel.SeaState);
				
				// Pumping rate and fuel delivery temperature use the same Decimal value plus Int32
				// unit pairing.
				if (jobVerifuel.PumpingRate == null)
					db.AddInParameter(cmd, "pumpingRate", DbType.Decimal);
				else
					db.AddInParameter(cmd, "pumpingRate", DbType.Decimal,jobVerifuel.PumpingRate);
				
				if (jobVerifuel.PumpingRateUnitID == null)
					db.AddInParameter(cmd, "pumpingRateUnitID", DbType.Int32);
				else
					db.AddInParameter(cmd, "pumpingRateUnitID", DbType.Int32,jobVerifuel.PumpingRateUnitID);
				
				if (jobVerifuel.FuelTemperatureDelivery == null)
					db.AddInParameter(cmd, "fuelTemperatureDelivery", DbType.Decimal);
				else
					db.AddInParameter(cmd, "fuelTemperatureDelivery", DbType.Decimal,jobVerifuel.FuelTemperatureDelivery);
				
				if (jobVerifuel.FuelTemperatureDeliveryUnitID == null)
					db.AddInParameter(cmd, "fuelTemperatureDeliveryUnitID", DbType.Int32);
				else
					db.AddInParameter(cmd, "fuelTemperatureDeliveryUnitID", DbType.Int32,jobVerifuel.FuelTemperatureDeliveryUnitID);
				
				if (jobVerifuel.Feedback == null)
					db.AddInParameter(cmd, "feedback", DbType.String);
				else
					db.AddInParameter(cmd, "feedback", DbType.String,jobVerifuel.Feedback);
				
				// IsNoticeGiven goes as Boolean; when it is null, the parameter is added without a
				// value, so the procedure gets no true or false from this code.
				if (jobVerifuel.IsNoticeGiven == null)
					db.AddInParameter(cmd, "isNoticeGiven", DbType.Boolean);
				else
					db.AddInParameter(cmd, "isNoticeGiven", DbType.Boolean,jobVerifuel.IsNoticeGiven);
				
				if (jobVerifuel.SampleGivenTo == null)
					db.AddInParameter(cmd, "sampleGivenTo", DbType.String);
				else
					db.AddInParameter(cmd, "sampleGivenTo", DbType.String,jobVerifuel.SampleGivenTo);
				
				if (jobVerifuel.SepConfiguration == null)
					db.AddInParameter(cmd, "sepConfiguration", DbType.String);
				else
					db.AddInParameter(cmd, "sepConfiguration", DbType.String,jobVerifuel.SepConfiguration);
				
				// The separator inlet temperature and flow rate are sent as Int32, while the other
				// temperature and rate values in this method use Decimal.
				if (jobVerifuel.SepInletTemperature == null)
					db.AddInParameter(cmd, "sepInletTemperature", DbType.Int32);
				else
					db.AddInParameter(cmd, "sepInletTemperature", DbType.Int32,jobVerifuel.SepInletTemperature);
				
				if (jobVerifuel.SepInletTempUnitID == null)
					db.AddInParameter(cmd, "sepInletTempUnitID", DbType.Int32);
				else
					db.AddInParameter(cmd, "sepInletTempUnitID", DbType.Int32,jobVerifuel.SepInletTempUnitID);
				
				if (jobVerifuel.SepInletFlowRate == null)
					db.AddInParameter(cmd, "sepInletFlowRate", DbType.Int32);
				else
					db.AddInParameter(cmd, "sepInletFlowRate", DbType.Int32,jobVerifuel.SepInletFlowRate);
				
				if (jobVerifuel.SepInletFlowRateUnitID == null)
					db.AddInParameter(cmd, "sepInletFlowRateUnitID", DbType.Int32);
				else
					db.AddInParameter(cmd, "sepInletFlowRateUnitID", DbType.Int32,jobVerifuel.SepInletFlowRateUnitID);
				
				if (jobVerifuel.VesselLocation == null)
					db.AddInParameter(cmd, "vesselLocation", DbType.String);
				else
					db.AddInParameter(cmd, "vesselLocation", DbType.String,jobVerifuel.VesselLocation);
				
				// Flags is passed through as a single Int32; this method does not interpret its
				// bits.
				if (jobVerifuel.Flags == null)
					db.AddInParameter(cmd, "flags", DbType.Int32);
				else
					db.AddInParameter(cmd, "flags", DbType.Int32,jobVerifuel.Flags);
				
				// The creation and last-update audit fields are sent with the update as well, so
				// the command carries whatever values the entity currently holds for them.
				if (jobVerifuel.CreatedOn == null)
					db.AddInParameter(cmd, "createdOn", DbType.DateTime);
				else
					db.AddInParameter(cmd, "createdOn", DbType.DateTime,jobVerifuel.CreatedOn);
				
				if (jobVerifuel.CreatedBy == null)
					db.AddInParameter(cmd, "createdBy", DbType.String);
				else
					db.AddInParameter(cmd, "createdBy", DbType.String,jobVerifuel.CreatedBy);
				
				if (jobVerifuel.LastUpdatedOn == null)
					db.AddInParameter(cmd, "lastUpdatedOn", DbType.DateTime);
				else
					db.AddInParameter(cmd, "lastUpdatedOn", DbType.DateTime,jobVerifuel.LastUpdatedOn);
				
				if (jobVerifuel.LastUpdatedBy == null)
					db.AddInParameter(cmd, "lastUpdatedBy", DbType.String);
				else
					db.AddInParameter(cmd, "lastUpdatedBy", DbType.String,jobVerifuel.LastUpdatedBy);
				
				// These last eight parameters are added directly, with no null branch, and each
				// passes the property value as it stands.
				db.AddInParameter(cmd, "installation", DbType.String,jobVerifuel.Installation);
				db.AddInParameter(cmd, "sulphurLevel", DbType.String,jobVerifuel.SulphurLevel);
				db.AddInParameter(cmd, "reasonForNotice", DbType.String,jobVerifuel.ReasonForNotice);
				// densityTempurature and its unit ID are sent here at the end, apart from the
				// density value and unit added earlier.
				db.AddInParameter(cmd, "densityTempurature", DbType.Decimal,jobVerifuel.DensityTempurature);
				db.AddInParameter(cmd, "densityTempuratureUnitID", DbType.Int32,jobVerifuel.DensityTempuratureUnitID);
				// The pumping times go as Strings, in addition to the DateTime startPumping and
				// endPumping parameters added above.
				db.AddInParameter(cmd, "startPumpingTime", DbType.String,jobVerifuel.StartPumpingTime);
				db.AddInParameter(cmd, "endPumpingTime", DbType.String,jobVerifuel.EndPumpingTime);
				db.AddInParameter(cmd, "densityType", DbType.String,jobVerifuel.DensityType);
            	// Returns the command unexecuted; running it is left to the caller.
            	return cmd;
       }

/// <summary>
/// Maps a stored-procedure parameter name to the matching JobVerifuel property name. For example,
/// "densityUnitID" returns "DensityUnitID". Every parameter name added in ConstructUpdateCommand
/// has a case here, so a parameter added there also needs a case here, or looking it up throws.
/// </summary>
public string MapDbParameterToBusinessEntityProperty(string dbParameter)
        {
            // A switch on a string compares exactly, so case matters: "JobID" matches no label and
            // falls to default. A null dbParameter also matches no case and reaches default.
            switch (dbParameter)
            {
				// In every case, the property name is the parameter name with its first letter
				// upper-cased, for example "jobID" to "JobID".
				case "jobID":
                    return "JobID";

				case "fleetID":
                    return "FleetID";

				case "vesselName":
                    return "VesselName";

				case "clientOrderNo":
                    return "ClientOrderNo";

				case "bunkerDate":
                    return "BunkerDate";

				case "gradeOrdered":
                    return "GradeOrdered";

				case "gradeSulphurContent":
                    return "GradeSulphurContent";

				case "fuelUsage":
                    return "FuelUsage";

				case "quantityOrdered":
                    return "QuantityOrdered";

				case "quantityOrderedUnitID":
                    return "QuantityOrderedUnitID";

				case "supplier":
                    return "Supplier";

				case "productID":
                    return "ProductID";

				// productGradeID is one of the parameters added without a null check, but it maps
				// here like every other name.
				case "productGradeID":
                    return "ProductGradeID";

				case "productGradeSulphurContent":
                    return "ProductGradeSulphurContent";

				case "bunkerInstallation":
                    return "BunkerInstallation";

				case "density":
                    return "Density";

				case "densityUnitID":
                    return "DensityUnitID";

				case "viscocity":
                    return "Viscocity";

				case "viscocityTempurature":
                    return "ViscocityTempurature";

				case "viscocityTempuratureUnitID":
                    return "ViscocityTempuratureUnitID";

				case "startPumping":
                    return "StartPumping";

				case "sulphur":
                    return "Sulphur";

				case "sulphurUnitID":
                    return "SulphurUnitID";

				case "endPumping":
                    return "EndPumping";

				case "flashpoint":
                    return "Flashpoint";

				case "flashpointUnitID":
                    return "FlashpointUnitID";

				case "deliveredVolume":
                    return "DeliveredVolume";

				case "deliveredVolumeUnitID":
                    return "DeliveredVolumeUnitID";

				case "deliveredTempurature":
                    return "DeliveredTempurature";

				case "deliveredTempuratureUnitID":
                    return "DeliveredTempuratureUnitID";

				case "deliveredQty":
                    return "DeliveredQty";

				case "deliveredQtyUnitID":
                    return "DeliveredQtyUnitID";

				case "weatherCondition":
                    return "WeatherCondition";

				case "seaState":
                    return "SeaState";

				case "pumpingRate":
                    return "PumpingRate";

				case "pumpingRateUnitID":
                    return "PumpingRateUnitID";

				case "fuelTemperatureDelivery":
                    return "FuelTemperatureDelivery";

				case "fuelTemperatureDeliveryUnitID":
                    return "FuelTemperatureDeliveryUnitID";

				case "feedback":
                    return "Feedback";

				// "isNoticeGiven" maps to "IsNoticeGiven", following the same first-letter rule as
				// the other names.
				case "isNoticeGiven":
                    return "IsNoticeGiven";

				case "sampleGivenTo":
                    return "SampleGivenTo";

				case "sepConfiguration":
                    return "SepConfiguration";

				case "sepInletTemperature":
                    return "SepInletTemperature";

				case "sepInletTempUnitID":
                    return "SepInletTempUnitID";

				case "sepInletFlowRate":
                    return "SepInletFlowRate";

				case "sepInletFlowRateUnitID":
                    return "SepInletFlowRateUnitID";

				case "vesselLocation":
                    return "VesselLocation";

				case "flags":
                    return "Flags";

				case "createdOn":
                    return "CreatedOn";

				case "createdBy":
                    return "CreatedBy";

				case "lastUpdatedOn":
                    return "LastUpdatedOn";

				case "lastUpdatedBy":
                    return "LastUpdatedBy";

				// The last eight cases match the eight parameters added at the end of
				// ConstructUpdateCommand, in the same order.
				case "installation":
                    return "Installation";

				case "sulphurLevel":
                    return "SulphurLevel";

				case "reasonForNotice":
                    return "ReasonForNotice";

				case "densityTempurature":
                    return "DensityTempurature";

				case "densityTempuratureUnitID":
                    return "DensityTempuratureUnitID";

				case "startPumpingTime":
                    return "StartPumpingTime";

				case "endPumpingTime":
                    return "EndPumpingTime";

				case "densityType":
                    return "DensityType";

              // Any name that is not listed, including an empty string, ends here.
              default:
                    // Throws ArgumentException. The message comes from
                    // GenericResources.InvalidParameterName, formatted with the current culture,
                    // and the unmatched dbParameter value is passed as the exception's
                    // parameter-name argument.
                    throw new ArgumentException(String.Format(CultureInfo.CurrentCulture, GenericResources.InvalidParameterName), dbParameter);
            }
        }

    }
}
