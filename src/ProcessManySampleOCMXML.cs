/*
 * Runs the ProcessManySampleOCMXML stored procedure on an XML string and turns each row it returns
 * into a SampleOCM. ProcessManySampleOCMXMLSelectionFactory builds the command with a single
 * string parameter named XML. ProcessManySampleOCMXMLFactory materializes the rows that come back.
 * The two classes share no state. Construct neither calls Read nor closes the reader, so whatever
 * runs the command must advance the reader and call Construct once per row.
 */
using System;
using System.Data;
using System.Data.Common;
using BraveNor.LIMS.DAL.BusinessEntities;
using BraveNor.LIMS.DAL.DataAccess.Generic;
using Microsoft.Practices.EnterpriseLibrary.Data;

namespace BraveNor.LIMS.DAL.DataAccess
{
	/// <summary>
	/// Materializes a row returned by the ProcessManySampleOCMXML
	/// stored procedure into a SampleOCM.
	/// </summary>
	internal class ProcessManySampleOCMXMLFactory : IDomainObjectFactory<SampleOCM>
	{
		/// <summary>
		/// Maps the current row in the same way as GetSampleOCMSearchFactory, but without RCount
		/// and with an extra ActionRequired column at the end. The result set must contain each of
		/// these names. Extra columns are ignored, while a missing one makes GetOrdinal fail.
		/// </summary>
		public SampleOCM Construct(IDataReader reader)
		{
			// Only non-NULL columns are assigned; the rest keep the values a new SampleOCM starts
			// with.
			SampleOCM item = new SampleOCM();

			// SampleID must come back as a 64-bit integer. With getters that do not convert, as in
			// SqlDataReader, an int column here would make the read fail.
			int ordSampleID = reader.GetOrdinal("SampleID");
			if (!reader.IsDBNull(ordSampleID))
			{
				item.SampleID = reader.GetInt64(ordSampleID);
			}
			int ordCollantType = reader.GetOrdinal("CollantType");
			if (!reader.IsDBNull(ordCollantType))
			{
				item.CollantType = reader.GetString(ordCollantType);
			}
			int ordPowerRating = reader.GetOrdinal("PowerRating");
			if (!reader.IsDBNull(ordPowerRating))
			{
				item.PowerRating = reader.GetString(ordPowerRating);
			}
			int ordVoltageRating = reader.GetOrdinal("VoltageRating");
			if (!reader.IsDBNull(ordVoltageRating))
			{
				item.VoltageRating = reader.GetString(ordVoltageRating);
			}
			int ordRating = reader.GetOrdinal("Rating");
			if (!reader.IsDBNull(ordRating))
			{
				item.Rating = reader.GetString(ordRating);
			}
			int ordOilType = reader.GetOrdinal("OilType");
			if (!reader.IsDBNull(ordOilType))
			{
				item.OilType = reader.GetString(ordOilType);
			}
			int ordFuelType = reader.GetOrdinal("FuelType");
			if (!reader.IsDBNull(ordFuelType))
			{
				item.FuelType = reader.GetString(ordFuelType);
			}
			int ordPosition = reader.GetOrdinal("Position");
			if (!reader.IsDBNull(ordPosition))
			{
				item.Position = reader.GetString(ordPosition);
			}
			// ManufacturerID, BrandID and GradeID are 32-bit integers. Each has a separate text
			// Other column that is copied whether or not the ID is set.
			int ordManufacturerID = reader.GetOrdinal("ManufacturerID");
			if (!reader.IsDBNull(ordManufacturerID))
			{
				item.ManufacturerID = reader.GetInt32(ordManufacturerID);
			}
			int ordManufacturerOther = reader.GetOrdinal("ManufacturerOther");
			if (!reader.IsDBNull(ordManufacturerOther))
			{
				item.ManufacturerOther = reader.GetString(ordManufacturerOther);
			}
			int ordBrandID = reader.GetOrdinal("BrandID");
			if (!reader.IsDBNull(ordBrandID))
			{
				item.BrandID = reader.GetInt32(ordBrandID);
			}
			int ordBrandOther = reader.GetOrdinal("BrandOther");
			if (!reader.IsDBNull(ordBrandOther))
			{
				item.BrandOther = reader.GetString(ordBrandOther);
			}
			int ordGradeID = reader.GetOrdinal("GradeID");
			if (!reader.IsDBNull(ordGradeID))
			{
				item.GradeID = reader.GetInt32(ordGradeID);
			}
			int ordGradeOther = reader.GetOrdinal("GradeOther");
			if (!reader.IsDBNull(ordGradeOther))
			{
				item.GradeOther = reader.GetString(ordGradeOther);
			}
			// The quantities from EquipmentUsage through MakeupOilAmount are decimals. Their
			// UnitID companions are separate integers, and no unit conversion happens here.
			int ordEquipmentUsage = reader.GetOrdinal("EquipmentUsage");
			if (!reader.IsDBNull(ordEquipmentUsage))
			{
				item.EquipmentUsage = reader.GetDecimal(ordEquipmentUsage);
			}
			int ordOilUsage = reader.GetOrdinal("OilUsage");
			if (!reader.IsDBNull(ordOilUsage))
			{
				item.OilUsage = reader.GetDecimal(ordOilUsage);
			}
			int ordUsageUnitID = reader.GetOrdinal("UsageUnitID");
			if (!reader.IsDBNull(ordUsageUnitID))
			{
				item.UsageUnitID = reader.GetInt32(ordUsageUnitID);
			}
			int ordOilTemperature = reader.GetOrdinal("OilTemperature");
			if (!reader.IsDBNull(ordOilTemperature))
			{
				item.OilTemperature = reader.GetDecimal(ordOilTemperature);
			}
			int ordAmbientTemperature = reader.GetOrdinal("AmbientTemperature");
			if (!reader.IsDBNull(ordAmbientTemperature))
			{
				item.AmbientTemperature = reader.GetDecimal(ordAmbientTemperature);
			}
			int ordTimeSinceOverhaul = reader.GetOrdinal("TimeSinceOverhaul");
			if (!reader.IsDBNull(ordTimeSinceOverhaul))
			{
				item.TimeSinceOverhaul = reader.GetDecimal(ordTimeSinceOverhaul);
			}
			int ordTimeSinceOilChange = reader.GetOrdinal("TimeSinceOilChange");
			if (!reader.IsDBNull(ordTimeSinceOilChange))
			{
				item.TimeSinceOilChange = reader.GetDecimal(ordTimeSinceOilChange);
			}
			int ordTimeSinceFilterChange = reader.GetOrdinal("TimeSinceFilterChange");
			if (!reader.IsDBNull(ordTimeSinceFilterChange))
			{
				item.TimeSinceFilterChange = reader.GetDecimal(ordTimeSinceFilterChange);
			}
			int ordTimeSinceUnitID = reader.GetOrdinal("TimeSinceUnitID");
			if (!reader.IsDBNull(ordTimeSinceUnitID))
			{
				item.TimeSinceUnitID = reader.GetInt32(ordTimeSinceUnitID);
			}
			int ordMakeupOilAmount = reader.GetOrdinal("MakeupOilAmount");
			if (!reader.IsDBNull(ordMakeupOilAmount))
			{
				item.MakeupOilAmount = reader.GetDecimal(ordMakeupOilAmount);
			}
			int ordMakeupOilAmountUnitID = reader.GetOrdinal("MakeupOilAmountUnitID");
			if (!reader.IsDBNull(ordMakeupOilAmountUnitID))
			{
				item.MakeupOilAmountUnitID = reader.GetInt32(ordMakeupOilAmountUnitID);
			}
			int ordFilterMaintenance = reader.GetOrdinal("FilterMaintenance");
			if (!reader.IsDBNull(ordFilterMaintenance))
			{
				item.FilterMaintenance = reader.GetString(ordFilterMaintenance);
			}
			int ordOilMaintenance = reader.GetOrdinal("OilMaintenance");
			if (!reader.IsDBNull(ordOilMaintenance))
			{
				item.OilMaintenance = reader.GetString(ordOilMaintenance);
			}
			int ordClientIdentifier1 = reader.GetOrdinal("ClientIdentifier1");
			if (!reader.IsDBNull(ordClientIdentifier1))
			{
				item.ClientIdentifier1 = reader.GetString(ordClientIdentifier1);
			}
			int ordClientIdentifier2 = reader.GetOrdinal("ClientIdentifier2");
			if (!reader.IsDBNull(ordClientIdentifier2))
			{
				item.ClientIdentifier2 = reader.GetString(ordClientIdentifier2);
			}
			int ordClientIdentifier3 = reader.GetOrdinal("ClientIdentifier3");
			if (!reader.IsDBNull(ordClientIdentifier3))
			{
				item.ClientIdentifier3 = reader.GetString(ordClientIdentifier3);
			}
			int ordClientIdentifier4 = reader.GetOrdinal("ClientIdentifier4");
			if (!reader.IsDBNull(ordClientIdentifier4))
			{
				item.ClientIdentifier4 = reader.GetString(ordClientIdentifier4);
			}
			// A NULL LandedDate leaves the property as it was instead of assigning any default
			// date.
			int ordLandedDate = reader.GetOrdinal("LandedDate");
			if (!reader.IsDBNull(ordLandedDate))
			{
				item.LandedDate = reader.GetDateTime(ordLandedDate);
			}
			int ordWorkOrderNumber = reader.GetOrdinal("WorkOrderNumber");
			if (!reader.IsDBNull(ordWorkOrderNumber))
			{
				item.WorkOrderNumber = reader.GetString(ordWorkOrderNumber);
			}
			int ordInspectionRef = reader.GetOrdinal("InspectionRef");
			if (!reader.IsDBNull(ordInspectionRef))
			{
				item.InspectionRef = reader.GetString(ordInspectionRef);
			}
			int ordEquipmentCapacity = reader.GetOrdinal("EquipmentCapacity");
			if (!reader.IsDBNull(ordEquipmentCapacity))
			{
				item.EquipmentCapacity = reader.GetDecimal(ordEquipmentCapacity);
			}
			int ordEquipmentCapacityUnitID = reader.GetOrdinal("EquipmentCapacityUnitID");
			if (!reader.IsDBNull(ordEquipmentCapacityUnitID))
			{
				item.EquipmentCapacityUnitID = reader.GetInt32(ordEquipmentCapacityUnitID);
			}
			int ordTypeOfBottle = reader.GetOrdinal("TypeOfBottle");
			if (!reader.IsDBNull(ordTypeOfBottle))
			{
				item.TypeOfBottle = reader.GetString(ordTypeOfBottle);
			}
			int ordSealIntegrity = reader.GetOrdinal("SealIntegrity");
			if (!reader.IsDBNull(ordSealIntegrity))
			{
				item.SealIntegrity = reader.GetString(ordSealIntegrity);
			}
			int ordBottleNo = reader.GetOrdinal("BottleNo");
			if (!reader.IsDBNull(ordBottleNo))
			{
				item.BottleNo = reader.GetString(ordBottleNo);
			}
			int ordFilteration = reader.GetOrdinal("Filteration");
			if (!reader.IsDBNull(ordFilteration))
			{
				item.Filteration = reader.GetString(ordFilteration);
			}
			// These two purifier columns are read as strings, unlike the integer ManufacturerID
			// and BrandID, so the procedure must return them as character data.
			int ordPurifierModelID = reader.GetOrdinal("PurifierModelID");
			if (!reader.IsDBNull(ordPurifierModelID))
			{
				item.PurifierModelID = reader.GetString(ordPurifierModelID);
			}
			int ordPurifierManufacturerID = reader.GetOrdinal("PurifierManufacturerID");
			if (!reader.IsDBNull(ordPurifierManufacturerID))
			{
				item.PurifierManufacturerID = reader.GetString(ordPurifierManufacturerID);
			}
			int ordField1 = reader.GetOrdinal("Field1");
			if (!reader.IsDBNull(ordField1))
			{
				item.Field1 = reader.GetString(ordField1);
			}
			int ordField2 = reader.GetOrdinal("Field2");
			if (!reader.IsDBNull(ordField2))
			{
				item.Field2 = reader.GetString(ordField2);
			}
			int ordField3 = reader.GetOrdinal("Field3");
			if (!reader.IsDBNull(ordField3))
			{
				item.Field3 = reader.GetString(ordField3);
			}
			int ordField4 = reader.GetOrdinal("Field4");
			if (!reader.IsDBNull(ordField4))
			{
				item.Field4 = reader.GetString(ordField4);
			}
			int ordField5 = reader.GetOrdinal("Field5");
			if (!reader.IsDBNull(ordField5))
			{
				item.Field5 = reader.GetString(ordField5);
			}
			// Flags is copied as a 64-bit value, with no bit interpretation.
			int ordFlags = reader.GetOrdinal("Flags");
			if (!reader.IsDBNull(ordFlags))
			{
				item.Flags = reader.GetInt64(ordFlags);
			}
			int ordCreatedBy = reader.GetOrdinal("CreatedBy");
			if (!reader.IsDBNull(ordCreatedBy))
			{
				item.CreatedBy = reader.GetString(ordCreatedBy);
			}
			int ordCreatedOn = reader.GetOrdinal("CreatedOn");
			if (!reader.IsDBNull(ordCreatedOn))
			{
				item.CreatedOn = reader.GetDateTime(ordCreatedOn);
			}
			int ordLastUpdatedBy = reader.GetOrdinal("LastUpdatedBy");
			if (!reader.IsDBNull(ordLastUpdatedBy))
			{
				item.LastUpdatedBy = reader.GetString(ordLastUpdatedBy);
			}
			int ordLastUpdatedOn = reader.GetOrdinal("LastUpdatedOn");
			if (!reader.IsDBNull(ordLastUpdatedOn))
			{
				item.LastUpdatedOn = reader.GetDateTime(ordLastUpdatedOn);
			}
			// ActionRequired is read as text. Of the columns read here, it is the only one
			// GetSampleOCMSearchFactory does not read.
			int ordActionRequired = reader.GetOrdinal("ActionRequired");
			if (!reader.IsDBNull(ordActionRequired))
			{
				item.ActionRequired = reader.GetString(ordActionRequired);
			}

			// The item is returned even when every column was NULL.
			return item;
		}
	}

	/// <remarks>
	/// Encapsulates the construction of the DbCommand required
	/// to call the stored procedure, including setting the parameters
	/// of the DbCommand.
	/// </remarks>
	internal sealed class ProcessManySampleOCMXMLSelectionFactory :
		ISelectionFactory<string>, IDbToBusinessEntityNameMapper
	{
		#region Construct

		/// <summary>
		/// Builds the command only; nothing here executes it or disposes it. The XML text is bound
		/// with DbType.String, so it is sent as character data, and its structure is not checked
		/// here.
		/// </summary>
		public DbCommand ConstructSelectCommand(Database db, string itemXML)
		{
			DbCommand dbCommand =
				db.GetStoredProcCommand("ProcessManySampleOCMXML");

			// The parameter name XML must match the one name
			// MapDbParameterToBusinessEntityProperty accepts, because that method throws for every
			// other name.
			db.AddInParameter(dbCommand, "XML", DbType.String, itemXML);

			return dbCommand;
		}

		#endregion

		#region Public Methods

		/// <summary>
		/// Maps a Business Entity property name to a DB parameter.
		/// </summary>
		/// <param name="dbParameter">The DB parameter name.</param>
		public string MapDbParameterToBusinessEntityProperty(string dbParameter)
		{
			// The comparison is ordinal and case-sensitive, so "xml" or "Xml" falls through to the
			// exception branch. The only accepted input maps to itself.
			if(dbParameter == "XML")
			{
				return "XML";
			}
			else
			{
				// The single-argument ArgumentException constructor treats dbParameter as the
				// message, not as ParamName, so the rejected name appears only in the message
				// text. A null dbParameter also ends up here, because null never equals "XML".
				throw new ArgumentException(dbParameter);
			}
		}

		#endregion
	}
}
