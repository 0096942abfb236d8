/*
 * Reads one asset part by its key. The selection factory builds a stored procedure command
 * carrying the AssetPartID parameter, and the domain object factory turns one row of the resulting
 * reader into an AssetPart. Each column is found by name and checked for database null; when a
 * value is present, it is read with a getter of a fixed type and copied to the property of the
 * same name. A null column leaves the property at the value a new AssetPart starts with. The name
 * mapper translates the command's single parameter back to its entity property.
 */
using System;
using System.Text;
using BraveNor.LIMS.DAL.DataAccess.Generic;
using System.Data;
using System.Data.SqlClient;
using Microsoft.Practices.EnterpriseLibrary.Data;
using System.Data.Common;
using System.Globalization;
using BraveNor.LIMS.DAL.BusinessEntities;



namespace BraveNor.LIMS.DAL.DataAccess
{
#region GetAssetPartByAssetPartIDSelectionFactory
	/// <summary>
	/// Only supplies the command and does not execute anything. The parameter name given to
	/// AddInParameter must match both the stored procedure's parameter and the case label in the
	/// mapper below.
	/// </summary>
	internal sealed class GetAssetPartByAssetPartIDSelectionFactory : ISelectionFactory<Int32>,
		IDbToBusinessEntityNameMapper
	{
		#region ISelectionFactory<Int32> Members
		public DbCommand ConstructSelectCommand(Database db,
			Int32 AssetPartID
			)
		{
			DbCommand cmd = db.GetStoredProcCommand("GetAssetPartByAssetPartID");
			// The key is a non-nullable Int32, so this lookup always sends a concrete ID and can
			// never send a null one.
			db.AddInParameter(cmd, "AssetPartID",  DbType.Int32, AssetPartID);
			return cmd;
		}
		#endregion

		#region IDbToBusinessEntityNameMapper Members

		/// <summary>
		/// Translates a command parameter name into the matching AssetPart property name; here the
		/// two names are identical, so the mapping is one to one.
		/// </summary>
		public string MapDbParameterToBusinessEntityProperty(string dbParameter)
		{
			switch(dbParameter)
			{
                
                case "AssetPartID":
					return "AssetPartID";
				default:
					// An unknown name throws ArgumentException with the resource message, and the
					// offending name is passed as the exception's parameter name.
					throw new ArgumentException(string.Format(CultureInfo.CurrentCulture,
                    GenericResources.InvalidParameterName), dbParameter);
			}
              
		}
		#endregion
	}

#endregion

#region GetAssetPartByAssetPartIDFactory 
	/// <summary>
	/// Maps a single result row to an AssetPart. It never calls Read, so the reader must already be
	/// positioned on a row, and the method is called once per row.
	/// </summary>
	internal sealed class GetAssetPartByAssetPartIDFactory : IDomainObjectFactory
		<AssetPart>
	{
		public AssetPart Construct(IDataReader reader)
		{
			// A fresh object on every call, so rows never share state and nothing is kept between
			// calls.
			AssetPart assetPart = new AssetPart();
			
			// GetOrdinal looks the column up by name on each call. A column missing from the
			// result set throws rather than being skipped, so the procedure must return every
			// column read below, whatever its position.
			Int32 assetPartIDOrdinal = reader.GetOrdinal("AssetPartID");
			// This null check guards every read in the method: a database null leaves the property
			// untouched instead of letting the typed getter fail on DBNull.
			if (!reader.IsDBNull(assetPartIDOrdinal))
			{
				assetPart.AssetPartID = reader.GetInt32(assetPartIDOrdinal);
			}
			Int32 assetIDOrdinal = reader.GetOrdinal("AssetID");
			if (!reader.IsDBNull(assetIDOrdinal))
			{
				assetPart.AssetID = reader.GetInt32(assetIDOrdinal);
			}
			Int32 partIDOrdinal = reader.GetOrdinal("PartID");
			if (!reader.IsDBNull(partIDOrdinal))
			{
				assetPart.PartID = reader.GetInt32(partIDOrdinal);
			}
			Int32 usageTypeOrdinal = reader.GetOrdinal("UsageType");
			if (!reader.IsDBNull(usageTypeOrdinal))
			{
				assetPart.UsageType = reader.GetString(usageTypeOrdinal);
			}
			Int32 fuelViscosityOrdinal = reader.GetOrdinal("FuelViscosity");
			if (!reader.IsDBNull(fuelViscosityOrdinal))
			{
				// GetDecimal expects the column to arrive as a decimal or numeric value; the code
				// performs no conversion from other numeric types.
				assetPart.FuelViscosity = reader.GetDecimal(fuelViscosityOrdinal);
			}
			Int32 fuelViscosityUnitIDOrdinal = reader.GetOrdinal("FuelViscosityUnitID");
			if (!reader.IsDBNull(fuelViscosityUnitIDOrdinal))
			{
				assetPart.FuelViscosityUnitID = reader.GetInt32(fuelViscosityUnitIDOrdinal);
			}
			Int32 fuelViscosityTempOrdinal = reader.GetOrdinal("FuelViscosityTemp");
			if (!reader.IsDBNull(fuelViscosityTempOrdinal))
			{
				assetPart.FuelViscosityTemp = reader.GetDecimal(fuelViscosityTempOrdinal);
			}
			Int32 fuelViscosityTempUnitIDOrdinal = reader.GetOrdinal("FuelViscosityTempUnitID");
			if (!reader.IsDBNull(fuelViscosityTempUnitIDOrdinal))
			{
				assetPart.FuelViscosityTempUnitID = reader.GetInt32(fuelViscosityTempUnitIDOrdinal);
			}
			Int32 isScrubberInstalledOrdinal = reader.GetOrdinal("IsScrubberInstalled");
			if (!reader.IsDBNull(isScrubberInstalledOrdinal))
			{
				// GetBoolean expects a bit column; the value is taken as it is, with no mapping of
				// other encodings.
				assetPart.IsScrubberInstalled = reader.GetBoolean(isScrubberInstalledOrdinal);
			}
			Int32 scrubberTypeOrdinal = reader.GetOrdinal("ScrubberType");
			if (!reader.IsDBNull(scrubberTypeOrdinal))
			{
				assetPart.ScrubberType = reader.GetString(scrubberTypeOrdinal);
			}
			Int32 noOfSettlingTanksOrdinal = reader.GetOrdinal("NoOfSettlingTanks");
			if (!reader.IsDBNull(noOfSettlingTanksOrdinal))
			{
				// GetInt16 expects a smallint column, matching the 16-bit property; an int column
				// is not narrowed here.
				assetPart.NoOfSettlingTanks = reader.GetInt16(noOfSettlingTanksOrdinal);
			}
			Int32 noOfServiceTanksOrdinal = reader.GetOrdinal("NoOfServiceTanks");
			if (!reader.IsDBNull(noOfServiceTanksOrdinal))
			{
				assetPart.NoOfServiceTanks = reader.GetInt16(noOfServiceTanksOrdinal);
			}
			Int32 isoFuelGradeOrdinal = reader.GetOrdinal("IsoFuelGrade");
			if (!reader.IsDBNull(isoFuelGradeOrdinal))
			{
				assetPart.IsoFuelGrade = reader.GetString(isoFuelGradeOrdinal);
			}
			Int32 isHomogenizerinstalledOrdinal = reader.GetOrdinal("IsHomogenizerinstalled");
			if (!reader.IsDBNull(isHomogenizerinstalledOrdinal))
			{
				assetPart.IsHomogenizerinstalled = reader.GetBoolean(isHomogenizerinstalledOrdinal);
			}
			Int32 homogenizerLocationOrdinal = reader.GetOrdinal("HomogenizerLocation");
			if (!reader.IsDBNull(homogenizerLocationOrdinal))
			{
				assetPart.HomogenizerLocation = reader.GetString(homogenizerLocationOrdinal);
			}
			Int32 configurationOrdinal = reader.GetOrdinal("Configuration");
			if (!reader.IsDBNull(configurationOrdinal))
			{
				assetPart.Configuration = reader.GetString(configurationOrdinal);
			}
			Int32 numberOfOrdinal = reader.GetOrdinal("NumberOf");
			if (!reader.IsDBNull(numberOfOrdinal))
			{
				assetPart.NumberOf = reader.GetInt16(numberOfOrdinal);
			}
			Int32 createdByOrdinal = reader.GetOrdinal("CreatedBy");
			if (!reader.IsDBNull(createdByOrdinal))
			{
				assetPart.CreatedBy = reader.GetString(createdByOrdinal);
			}
			Int32 createdOnOrdinal = reader.GetOrdinal("CreatedOn");
			if (!reader.IsDBNull(createdOnOrdinal))
			{
				// The DateTime is copied exactly as the reader returns it, with no time zone or
				// kind adjustment in this code.
				assetPart.CreatedOn = reader.GetDateTime(createdOnOrdinal);
			}
			// The column name is looked up exactly as spelled here, with a lowercase first letter,
			// and copied to a property with the same spelling, so both must stay in step with the
			// procedure.
			Int32 lastUpdatedByOrdinal = reader.GetOrdinal("lastUpdatedBy");
			if (!reader.IsDBNull(lastUpdatedByOrdinal))
			{
				assetPart.lastUpdatedBy = reader.GetString(lastUpdatedByOrdinal);
			}
			Int32 lastUpdatedOnOrdinal = reader.GetOrdinal("LastUpdatedOn");
			if (!reader.IsDBNull(lastUpdatedOnOrdinal))
			{
				assetPart.LastUpdatedOn = reader.GetDateTime(lastUpdatedOnOrdinal);
			}
            // The columns read from here on follow the same pattern. GetAssetPartSearchFactory
            // reads the identical list, so a column added or renamed here needs the same change
            // there.
            Int32 PositionOrdinal = reader.GetOrdinal("Position");
            if (!reader.IsDBNull(PositionOrdinal))
            {
                assetPart.Position = reader.GetString(PositionOrdinal);
            }


            Int32 FuelTypeOrdinal = reader.GetOrdinal("FuelType");
            if (!reader.IsDBNull(FuelTypeOrdinal))
            {
                assetPart.FuelType = reader.GetString(FuelTypeOrdinal);
            }


            Int32 PartTypeOrdinal = reader.GetOrdinal("PartType");

            if (!reader.IsDBNull(PartTypeOrdinal))
            {
                assetPart.PartType = reader.GetString(PartTypeOrdinal);
            }

            Int32 PartNameOrdinal = reader.GetOrdinal("PartName");
            if (!reader.IsDBNull(PartNameOrdinal))
            {
                assetPart.PartName = reader.GetString(PartNameOrdinal);
            }

            Int32 SampleMatrixOrdinal = reader.GetOrdinal("SampleMatrix");
            if (!reader.IsDBNull(SampleMatrixOrdinal))
            {
                assetPart.SampleMatrix = reader.GetString(SampleMatrixOrdinal);
            }

            Int32 ManufacturerIDOrdinal = reader.GetOrdinal("ManufacturerID");
            if (!reader.IsDBNull(ManufacturerIDOrdinal))
            {
                assetPart.ManufacturerID = reader.GetInt32(ManufacturerIDOrdinal);
            }


            Int32 ManufacturerOtherOrdinal = reader.GetOrdinal("ManufacturerOther");
            if (!reader.IsDBNull(ManufacturerOtherOrdinal))
            {
                assetPart.ManufacturerOther = reader.GetString(ManufacturerOtherOrdinal);
            }

            Int32 ModelIDOrdinal = reader.GetOrdinal("ModelID");
            if (!reader.IsDBNull(ModelIDOrdinal))
            {
                assetPart.ModelID = reader.GetInt32(ModelIDOrdinal);
            }

            Int32 ModelOtherOrdinal = reader.GetOrdinal("ModelOther");
            if (!reader.IsDBNull(ModelOtherOrdinal))
            {
                assetPart.ModelOther = reader.GetString(ModelOtherOrdinal);
            }

            Int32 SerialNoOrdinal = reader.GetOrdinal("SerialNo");
            if (!reader.IsDBNull(SerialNoOrdinal))
            {
                assetPart.SerialNo = reader.GetString(SerialNoOrdinal);
            }

            Int32 ClientAssetIdentifierOrdinal = reader.GetOrdinal("ClientAssetIdentifier");
            if (!reader.IsDBNull(ClientAssetIdentifierOrdinal))
            {
                assetPart.ClientAssetIdentifier = reader.GetString(ClientAssetIdentifierOrdinal);
            }

            Int32 OilManufacturerIDOrdinal = reader.GetOrdinal("OilManufacturerID");
            if (!reader.IsDBNull(OilManufacturerIDOrdinal))
            {
                assetPart.OilManufacturerID = reader.GetInt32(OilManufacturerIDOrdinal);
            }

            Int32 OilManufacturerOtherOrdinal = reader.GetOrdinal("OilManufacturerOther");
            if (!reader.IsDBNull(OilManufacturerOtherOrdinal))
            {
                assetPart.OilManufacturerOther = reader.GetString(OilManufacturerOtherOrdinal);
            }

            Int32 OilBrandIDOrdinal = reader.GetOrdinal("OilBrandID");
            if (!reader.IsDBNull(OilBrandIDOrdinal))
            {
                assetPart.OilBrandID = reader.GetInt32(OilBrandIDOrdinal);
            }

            Int32 OilBrandOtherOrdinal = reader.GetOrdinal("OilBrandOther");
            if (!reader.IsDBNull(OilBrandOtherOrdinal))
            {
                assetPart.OilBrandOther = reader.GetString(OilBrandOtherOrdinal);
            }

            Int32 OilGradeIDOrdinal = reader.GetOrdinal("OilGradeID");
            if (!reader.IsDBNull(OilGradeIDOrdinal))
            {
                assetPart.OilGradeID = reader.GetInt32(OilGradeIDOrdinal);
            }

            Int32 OilGradeOtherOrdinal = reader.GetOrdinal("OilGradeOther");
            if (!reader.IsDBNull(OilGradeOtherOrdinal))
            {
                assetPart.OilGradeOther = reader.GetString(OilGradeOtherOrdinal);
            }

            Int32 OilAmountOrdinal = reader.GetOrdinal("OilAmount");
            if (!reader.IsDBNull(OilAmountOrdinal))
            {
                assetPart.OilAmount = reader.GetDecimal(OilAmountOrdinal);
            }

            Int32 OilUnitIDOrdinal = reader.GetOrdinal("OilUnitID");
            if (!reader.IsDBNull(OilUnitIDOrdinal))
            {
                assetPart.OilUnitID = reader.GetInt32(OilUnitIDOrdinal);
            }

            Int32 OilGallonsOrdinal = reader.GetOrdinal("OilGallons");
            if (!reader.IsDBNull(OilGallonsOrdinal))
            {
                // OilGallons is read as a string, not a number, so the column must be character
                // typed even though its neighbours OilAmount and OilUnitID are numeric.
                assetPart.OilGallons = reader.GetString(OilGallonsOrdinal);
            }

            Int32 OverhaulDateOrdinal = reader.GetOrdinal("OverhaulDate");
            if (!reader.IsDBNull(OverhaulDateOrdinal))
            {
                assetPart.OverhaulDate = reader.GetDateTime(OverhaulDateOrdinal);
            }

            // CollantType is both the column name and the property name as spelled here; renaming
            // either side alone makes GetOrdinal throw or the code fail to compile.
            Int32 CollantTypeOrdinal = reader.GetOrdinal("CollantType");
            if (!reader.IsDBNull(CollantTypeOrdinal))
            {
                assetPart.CollantType = reader.GetString(CollantTypeOrdinal);
            }

            Int32 FiltersOrdinal = reader.GetOrdinal("Filters");
            if (!reader.IsDBNull(FiltersOrdinal))
            {
                // Filters is a 16-bit count read with GetInt16, like the tank counts above.
                assetPart.Filters = reader.GetInt16(FiltersOrdinal);
            }

            Int32 FilterTypeOrdinal = reader.GetOrdinal("FilterType");
            if (!reader.IsDBNull(FilterTypeOrdinal))
            {
                assetPart.FilterType = reader.GetString(FilterTypeOrdinal);
            }

            Int32 CostItemIDOrdinal = reader.GetOrdinal("CostItemID");
            if (!reader.IsDBNull(CostItemIDOrdinal))
            {
                assetPart.CostItemID = reader.GetInt32(CostItemIDOrdinal);
            }

            Int32 PriceOrdinal = reader.GetOrdinal("Price");
            if (!reader.IsDBNull(PriceOrdinal))
            {
                assetPart.Price = reader.GetDecimal(PriceOrdinal);
            }

            Int32 SubPartTypeOrdinal = reader.GetOrdinal("SubPartType");
            if (!reader.IsDBNull(SubPartTypeOrdinal))
            {
                assetPart.SubPartType = reader.GetString(SubPartTypeOrdinal);
            }

            Int32 YearOfManufacturerOrdinal = reader.GetOrdinal("YearOfManufacturer");
            if (!reader.IsDBNull(YearOfManufacturerOrdinal))
            {
                // Also a smallint: a year such as 2015 fits easily under Int16's upper limit of
                // 32767.
                assetPart.YearOfManufacturer = reader.GetInt16(YearOfManufacturerOrdinal);
            }
            // Returned even when every column was null, in which case the object holds only its
            // initial values and callers cannot tell it apart from a sparse row.
            return assetPart;
		}
	}
#endregion

}
