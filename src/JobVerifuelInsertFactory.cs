/*
 * Builds a stored-procedure insert command for a JobVerifuel entity and maps the procedure's
 * parameter names back to entity property names. ConstructInsertCommand turns each entity property
 * into an input parameter on "InsertJobVerifuel". SetNewID copies the value held under "JobID" on
 * that command back onto the same entity. MapDbParameterToBusinessEntityProperty translates a
 * camelCase parameter name into the matching PascalCase property name. JobVerifuelRepository
 * passes this class as the mapper when it turns a database validation error into a
 * RepositoryValidationException.
 */
using System;
using System.Data;
using System.Data.Common;
using System.Globalization;
using Microsoft.Practices.EnterpriseLibrary.Data;
using BraveNor.LIMS.DAL.DataAccess.Generic;
using BraveNor.LIMS.DAL.BusinessEntities;

namespace BraveNor.LIMS.DAL.DataAccess
{
	/// <summary>
	/// Holds no fields, so one instance can build any number of commands. The two interfaces let
	/// the same object serve as the insert command builder and as the parameter-name mapper for
	/// error reporting.
	/// </summary>
	internal sealed class JobVerifuelInsertFactory : IDbToBusinessEntityNameMapper, IInsertFactory<JobVerifuel>
	{
		public JobVerifuelInsertFactory()
		{
		}
		
		/// <summary>
		/// Creates the command from the given Database and adds one input parameter per property in
		/// a fixed order, then returns the command without running it. Each parameter name here
		/// must have a case in MapDbParameterToBusinessEntityProperty below. If a name is renamed
		/// here but not there, a validation error raised for that parameter ends in an
		/// ArgumentException instead of a RepositoryValidationException.
		/// </summary>
		public DbCommand ConstructInsertCommand(Database db, JobVerifuel jobVerifuel)
		{
			// The procedure name and every parameter name below are matched by name against the
			// database procedure. A property added to the entity also needs a parameter here and a
			// case in the mapper.
			DbCommand dbCommand = db.GetStoredProcCommand("InsertJobVerifuel");
			
			// JobID is added without a null check. For a new row it carries whatever value the
			// entity holds before the insert.
			db.AddInParameter(dbCommand, "jobID", DbType.Int64, jobVerifuel.JobID);
			
			// Most properties follow this pattern. When the value is null, the overload without a
			// value argument adds the parameter with its type but no value. Otherwise the value is
			// passed through as it is, so the parameter is always present on the command whichever
			// branch runs.
			if (jobVerifuel.FleetID == null)
			{
				db.AddInParameter(dbCommand, "fleetID", DbType.Int32);
			}
			else
			{
				db.AddInParameter(dbCommand, "fleetID", DbType.Int32, jobVerifuel.FleetID);
			}
			
			if (jobVerifuel.VesselName == null)
			{
				db.AddInParameter(dbCommand, "vesselName", DbType.String);
			}
			else
			{
				db.AddInParameter(dbCommand, "vesselName", DbType.String, jobVerifuel.VesselName);
			}
			
			if (jobVerifuel.ClientOrderNo == null)
			{
				db.AddInParameter(dbCommand, "clientOrderNo", DbType.String);
			}
			else
			{
				db.AddInParameter(dbCommand, "clientOrderNo", DbType.String, jobVerifuel.ClientOrderNo);
			}
			
			if (jobVerifuel.BunkerDate == null)
			{
				db.AddInParameter(dbCommand, "bunkerDate", DbType.DateTime);
			}
			else
			{
				// A nullable DateTime such as BunkerDate takes the else branch only when it has a
				// value. For example, a set bunker date is passed with DbType.DateTime, and an
				// unset one takes the first branch.
				db.AddInParameter(dbCommand, "bunkerDate", DbType.DateTime, jobVerifuel.BunkerDate);
			}
			
			if (jobVerifuel.GradeOrdered == null)
			{
				db.AddInParameter(dbCommand, "gradeOrdered", DbType.String);
			}
			else
			{
				db.AddInParameter(dbCommand, "gradeOrdered", DbType.String, jobVerifuel.GradeOrdered);
			}
			
			if (jobVerifuel.GradeSulphurContent == null)
			{
				db.AddInParameter(dbCommand, "gradeSulphurContent", DbType.String);
			}
			else
			{
				db.AddInParameter(dbCommand, "gradeSulphurContent", DbType.String, jobVerifuel.GradeSulphurContent);
			}
			
			if (jobVerifuel.FuelUsage == null)
			{
				db.AddInParameter(dbCommand, "fuelUsage", DbType.String);
			}
			else
			{
				db.AddInParameter(dbCommand, "fuelUsage", DbType.String, jobVerifuel.FuelUsage);
			}
			
			if (jobVerifuel.QuantityOrdered == null)
			{
				db.AddInParameter(dbCommand, "quantityOrdered", DbType.Int32);
			}
			else
			{
				db.AddInParameter(dbCommand, "quantityOrdered", DbType.Int32, jobVerifuel.QuantityOrdered);
			}
			
			if (jobVerifuel.QuantityOrderedUnitID == null)
			{
				db.AddInParameter(dbCommand, "quantityOrderedUnitID", DbType.Int32);
			}
			else
			{
				db.AddInParameter(dbCommand, "quantityOrderedUnitID", DbType.Int32, jobVerifuel.QuantityOrderedUnitID);
			}
			
			if (jobVerifuel.Supplier == null)
			{
				db.AddInParameter(dbCommand, "supplier", DbType.String);
			}
			else
			{
				db.AddInParameter(dbCommand, "supplier", DbType.String, jobVerifuel.Supplier);
			}
			
			if (jobVerifuel.ProductID == null)
			{
				db.AddInParameter(dbCommand, "productID", DbType.Int32);
			}
			else
			{
				db.AddInParameter(dbCommand, "productID", DbType.Int32, jobVerifuel.ProductID);
			}
			
			
			// ProductGradeID is passed directly with no null branch, so the parameter carries
			// whatever the property holds.
			db.AddInParameter(dbCommand, "productGradeID", DbType.Int32, jobVerifuel.ProductGradeID);
			
			if (jobVerifuel.ProductGradeSulphurContent == null)
			{
				db.AddInParameter(dbCommand, "productGradeSulphurContent", DbType.String);
			}
			else
			{
				db.AddInParameter(dbCommand, "productGradeSulphurContent", DbType.String, jobVerifuel.ProductGradeSulphurContent);
			}
			
			if (jobVerifuel.BunkerInstallation == null)
			{
				db.AddInParameter(dbCommand, "bunkerInstallation", DbType.String);
			}
			else
			{
				db.AddInParameter(dbCommand, "bunkerInstallation", DbType.String, jobVerifuel.BunkerInstallation);
			}
			
			
			// Density, like Viscocity, Sulphur and Flashpoint below, is typed as a string
			// parameter and added without a null check. Their matching unit IDs still go through
			// the null branch.
			db.AddInParameter(dbCommand, "density", DbType.String, jobVerifuel.Density);
			
			if (jobVerifuel.DensityUnitID == null)
			{
				db.AddInParameter(dbCommand, "densityUnitID", DbType.Int32);
			}
			else
			{
				db.AddInParameter(dbCommand, "densityUnitID", DbType.Int32, jobVerifuel.DensityUnitID);
			}
			
			
			db.AddInParameter(dbCommand, "viscocity", DbType.String, jobVerifuel.Viscocity);
			
			// The temperature is sent as a Decimal. Its unit goes in the separate parameter that
			// follows, so the two are filled in independently and either may be null.
			if (jobVerifuel.ViscocityTempurature == null)
			{
				db.AddInParameter(dbCommand, "viscocityTempurature", DbType.Decimal);
			}
			else
			{
				db.AddInParameter(dbCommand, "viscocityTempurature", DbType.Decimal, jobVerifuel.ViscocityTempurature);
			}
			
			if (jobVerifuel.ViscocityTempuratureUnitID == null)
			{
				db.AddInParameter(dbCommand, "viscocityTempuratureUnitID", DbType.Int32);
			}
			else
			{
				db.AddInParameter(dbCommand, "viscocityTempuratureUnitID", DbType.Int32, jobVerifuel.ViscocityTempuratureUnitID);
			}
			
			if (jobVerifuel.StartPumping == null)
			{
				db.AddInParameter(dbCommand, "startPumping", DbType.DateTime);
			}
			else
			{
				db.AddInParameter(dbCommand, "startPumping", DbType.DateTime, jobVerifuel.StartPumping);
			}
			
			
			db.AddInParameter(dbCommand, "sulphur", DbType.String, jobVerifuel.Sulphur);
			
			if (jobVerifuel.SulphurUnitID == null)
			{
				db.AddInParameter(dbCommand, "sulphurUnitID", DbType.Int32);
			}
			else
			{
				db.AddInParameter(dbCommand, "sulphurUnitID", DbType.Int32, jobVerifuel.SulphurUnitID);
			}
			
			if (jobVerifuel.EndPumping == null)
			{
				db.AddInParameter(dbCommand, "endPumping", DbType.DateTime);
			}
			else
			{
				db.AddInParameter(dbCommand, "endPumping", DbType.DateTime, jobVerifuel.EndPumping);
			}
			
			
			db.AddInParameter(dbCommand, "flashpoint", DbType.String, jobVerifuel.Flashpoint);
			
			if (jobVerifuel.FlashpointUnitID == null)
			{
				db.AddInParameter(dbCommand, "flashpointUnitID", DbType.Int32);
			}
			else
			{
				db.AddInParameter(dbCommand, "flashpointUnitID", DbType.Int32, jobVerifuel.FlashpointUnitID);
			}
			
			if (jobVerifuel.DeliveredVolume == null)
			{
				db.AddInParameter(dbCommand, "deliveredVolume", DbType.Decimal);
			}
			else
			{
				db.AddInParameter(dbCommand, "deliveredVolume", DbType.Decimal, jobVerifuel.DeliveredVolume);
			}
			
			if (jobVerifuel.DeliveredVolumeUnitID == null)
			{
				db.AddInParameter(dbCommand, "deliveredVolumeUnitID", DbType.Int32);
			}
			else
			{
				db.AddInParameter(dbCommand, "deliveredVolumeUnitID", DbType.Int32, jobVerifuel.DeliveredVolumeUnitID);
			}
			
			if (jobVerifuel.DeliveredTempurature == null)
			{
				db.AddInParameter(dbCommand, "deliveredTempurature", DbType.Decimal);
			}
			else
			{
				db.AddInParameter(dbCommand, "deliveredTempurature", DbType.Decimal, jobVerifuel.DeliveredTempurature);
			}
			
			if (jobVerifuel.DeliveredTempuratureUnitID == null)
			{
				db.AddInParameter(dbCommand, "deliveredTempuratureUnitID", DbType.Int32);
			}
			else
			{
				db.AddInParameter(dbCommand, "deliveredTempuratureUnitID", DbType.Int32, jobVerifuel.DeliveredTempuratureUnitID);
			}
			
			if (jobVerifuel.DeliveredQty == null)
			{
				db.AddInParameter(dbCommand, "deliveredQty", DbType.Decimal);
			}
			else
			{
				db.AddInParameter(dbCommand, "deliveredQty", DbType.Decimal, jobVerifuel.DeliveredQty);
			}
			
			if (jobVerifuel.DeliveredQtyUnitID == null)
			{
				db.AddInParameter(dbCommand, "deliveredQtyUnitID", DbType.Int32);
			}
			else
			{
				db.AddInParameter(dbCommand, "deliveredQtyUnitID", DbType.Int32, jobVerifuel.DeliveredQtyUnitID);
			}
			
			if (jobVerifuel.WeatherCondition == null)
			{
				db.AddInParameter(dbCommand, "weatherCondition", DbType.String);
			}
			else
			{
				db.AddInParameter(dbCommand, "weatherCondition", DbType.String, jobVerifuel.WeatherCondition);
			}
			
			if (jobVerifuel.SeaState == null)
			{
				db.AddInParameter(dbCommand, "seaState", DbType.String);
			}
			else
			{
				db.AddInParameter(dbCommand, "seaState", DbType.String, jobVerifuel.SeaState);
			}
			
			if (jobVerifuel.PumpingRate == null)
			{
				db.AddInParameter(dbCommand, "pumpingRate", DbType.Decimal);
			}
			else
			{
				db.AddInParameter(dbCommand, "pumpingRate", DbType.Decimal, jobVerifuel.PumpingRate);
			}
			
			if (jobVerifuel.PumpingRateUnitID == null)
			{
				db.AddInParameter(dbCommand, "pumpingRateUnitID", DbType.Int32);
			}
			else
			{
				db.AddInParameter(dbCommand, "pumpingRateUnitID", DbType.Int32, jobVerifuel.PumpingRateUnitID);
			}
			
			if (jobVerifuel.FuelTemperatureDelivery == null)
			{
				db.AddInParameter(dbCommand, "fuelTemperatureDelivery", DbType.Decimal);
			}
			else
			{
				db.AddInParameter(dbCommand, "fuelTemperatureDelivery", DbType.Decimal, jobVerifuel.FuelTemperatureDelivery);
			}
			
			if (jobVerifuel.FuelTemperatureDeliveryUnitID == null)
			{
				db.AddInParameter(dbCommand, "fuelTemperatureDeliveryUnitID", DbType.Int32);
			}
			else
			{
				db.AddInParameter(dbCommand, "fuelTemperatureDeliveryUnitID", DbType.Int32, jobVerifuel.FuelTemperatureDeliveryUnitID);
			}
			
			if (jobVerifuel.Feedback == null)
			{
				db.AddInParameter(dbCommand, "feedback", DbType.String);
			}
			else
			{
				db.AddInParameter(dbCommand, "feedback", DbType.String, jobVerifuel.Feedback);
			}
			
			// IsNoticeGiven is tested against null, so a nullable Boolean is expected. False is
			// still sent as a value, and only a missing value uses the typeless branch.
			if (jobVerifuel.IsNoticeGiven == null)
			{
				db.AddInParameter(dbCommand, "isNoticeGiven", DbType.Boolean);
			}
			else
			{
				db.AddInParameter(dbCommand, "isNoticeGiven", DbType.Boolean, jobVerifuel.IsNoticeGiven);
			}
			
			if (jobVerifuel.SampleGivenTo == null)
			{
				db.AddInParameter(dbCommand, "sampleGivenTo", DbType.String);
			}
			else
			{
				db.AddInParameter(dbCommand, "sampleGivenTo", DbType.String, jobVerifuel.SampleGivenTo);
			}
			
			if (jobVerifuel.SepConfiguration == null)
			{
				db.AddInParameter(dbCommand, "sepConfiguration", DbType.String);
			}
			else
			{
				db.AddInParameter(dbCommand, "sepConfiguration", DbType.String, jobVerifuel.SepConfiguration);
			}
			
			// SepInletTemperature and SepInletFlowRate are sent as Int32, unlike the Decimal
			// temperatures above. A fractional value would not fit this parameter type.
			if (jobVerifuel.SepInletTemperature == null)
			{
				db.AddInParameter(dbCommand, "sepInletTemperature", DbType.Int32);
			}
			else
			{
				db.AddInParameter(dbCommand, "sepInletTemperature", DbType.Int32, jobVerifuel.SepInletTemperature);
			}
			
			if (jobVerifuel.SepInletTempUnitID == null)
			{
				db.AddInParameter(dbCommand, "sepInletTempUnitID", DbType.Int32);
			}
			else
			{
				db.AddInParameter(dbCommand, "sepInletTempUnitID", DbType.Int32, jobVerifuel.SepInletTempUnitID);
			}
			
			if (jobVerifuel.SepInletFlowRate == null)
			{
				db.AddInParameter(dbCommand, "sepInletFlowRate", DbType.Int32);
			}
			else
			{
				db.AddInParameter(dbCommand, "sepInletFlowRate", DbType.Int32, jobVerifuel.SepInletFlowRate);
			}
			
			if (jobVerifuel.SepInletFlowRateUnitID == null)
			{
				db.AddInParameter(dbCommand, "sepInletFlowRateUnitID", DbType.Int32);
			}
			else
			{
				db.AddInParameter(dbCommand, "sepInletFlowRateUnitID", DbType.Int32, jobVerifuel.SepInletFlowRateUnitID);
			}
			
			if (jobVerifuel.VesselLocation == null)
			{
				db.AddInParameter(dbCommand, "vesselLocation", DbType.String);
			}
			else
			{
				db.AddInParameter(dbCommand, "vesselLocation", DbType.String, jobVerifuel.VesselLocation);
			}
			
			if (jobVerifuel.Flags == null)
			{
				db.AddInParameter(dbCommand, "flags", DbType.Int32);
			}
			else
			{
				db.AddInParameter(dbCommand, "flags", DbType.Int32, jobVerifuel.Flags);
			}
			
			// The audit fields CreatedOn, CreatedBy, LastUpdatedOn and LastUpdatedBy are taken
			// from the entity as given. Nothing in this method fills them in.
			if (jobVerifuel.CreatedOn == null)
			{
				db.AddInParameter(dbCommand, "createdOn", DbType.DateTime);
			}
			else
			{
				db.AddInParameter(dbCommand, "createdOn", DbType.DateTime, jobVerifuel.CreatedOn);
			}
			
			if (jobVerifuel.CreatedBy == null)
			{
				db.AddInParameter(dbCommand, "createdBy", DbType.String);
			}
			else
			{
				db.AddInParameter(dbCommand, "createdBy", DbType.String, jobVerifuel.CreatedBy);
			}
			
			if (jobVerifuel.LastUpdatedOn == null)
			{
				db.AddInParameter(dbCommand, "lastUpdatedOn", DbType.DateTime);
			}
			else
			{
				db.AddInParameter(dbCommand, "lastUpdatedOn", DbType.DateTime, jobVerifuel.LastUpdatedOn);
			}
			
			if (jobVerifuel.LastUpdatedBy == null)
			{
				db.AddInParameter(dbCommand, "lastUpdatedBy", DbType.String);
			}
			else
			{
				db.AddInParameter(dbCommand, "lastUpdatedBy", DbType.String, jobVerifuel.LastUpdatedBy);
			}
			
			
			// From here to the end, each parameter is added straight from its property with no
			// null branch. This includes the density temperature pair and the pumping start and
			// end times, which are sent as strings.
			db.AddInParameter(dbCommand, "installation", DbType.String, jobVerifuel.Installation);
			
			
			db.AddInParameter(dbCommand, "sulphurLevel", DbType.String, jobVerifuel.SulphurLevel);
			
			
			db.AddInParameter(dbCommand, "reasonForNotice", DbType.String, jobVerifuel.ReasonForNotice);
			
			
			db.AddInParameter(dbCommand, "densityTempurature", DbType.Decimal, jobVerifuel.DensityTempurature);
			
			
			db.AddInParameter(dbCommand, "densityTempuratureUnitID", DbType.Int32, jobVerifuel.DensityTempuratureUnitID);
			
			
			db.AddInParameter(dbCommand, "startPumpingTime", DbType.String, jobVerifuel.StartPumpingTime);
			
			
			db.AddInParameter(dbCommand, "endPumpingTime", DbType.String, jobVerifuel.EndPumpingTime);
			
			
			db.AddInParameter(dbCommand, "densityType", DbType.String, jobVerifuel.DensityType);
				// The caller receives the fully parameterised but unexecuted command. Executing
				// it, and disposing of it, is left to whoever called this method.
				return dbCommand;
		}
		
		/// <summary>
		/// Reads the value the command holds under the name "JobID" and assigns it to the entity's
		/// JobID. This only makes sense on the command that ConstructInsertCommand produced and
		/// after that command has been executed.
		/// </summary>
		public void SetNewID(Database db, DbCommand command, JobVerifuel jobVerifuel)
		{
			// The result is unboxed straight to long. If the parameter value is DBNull or a boxed
			// type other than Int64, the cast throws InvalidCastException, and the entity keeps
			// its old JobID.
			long jobID = (long)db.GetParameterValue(command, "JobID");
			
			jobVerifuel.JobID = jobID;
		}
		
		/// <summary>
		/// Converts a stored-procedure parameter name into the entity property it came from. For
		/// example, "fleetID" gives "FleetID" and "viscocityTempuratureUnitID" gives
		/// "ViscocityTempuratureUnitID". The repository calls this with the name found before the
		/// first colon of a database validation message.
		/// </summary>
		public string MapDbParameterToBusinessEntityProperty(string dbParameter)
		{
			// Matching is exact and case-sensitive, so "JobID" with a capital J, as read in
			// SetNewID, falls through to the default case here.
			switch (dbParameter)
			{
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
				// This case key matches the "installation" parameter added in
				// ConstructInsertCommand.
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
				default:
					// Any name without a case throws ArgumentException, with the offending name
					// given as the parameter name. Its message is the InvalidParameterName
					// resource, formatted under the current culture with no arguments.
					throw new ArgumentException(string.Format(CultureInfo.CurrentCulture, GenericResources.InvalidParameterName), dbParameter);
			}
		}
	}
}
