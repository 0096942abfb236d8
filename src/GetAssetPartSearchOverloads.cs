/*
 * Runs a filtered, paged and sorted search over asset parts. A GetAssetPartSearchIdentity carries
 * optional filters plus paging and sort settings, and the selection factory copies each of its
 * nineteen properties into a parameter of one stored procedure command. The name mapper converts
 * those lowercase-first parameter names back to the identity's property names. Each result row is
 * turned into an AssetPart by the search factory, which reads the same columns as the single-row
 * lookup plus an RCount column. The parameter names, mapper cases and identity properties have to
 * stay aligned.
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
#region GetAssetPartSearchFactory 
	/// <summary>
	/// Has no access modifier, so the language makes it internal, like the other types here, but
	/// unlike them it is not sealed.
	/// </summary>
	class GetAssetPartSearchFactory : IDomainObjectFactory
		<AssetPart>
	{
		/// <summary>
		/// Performs the same row-to-object mapping as GetAssetPartByAssetPartIDFactory, with RCount
		/// read first. The reader must already be on a row, and any missing column makes GetOrdinal
		/// throw, so the search procedure must return RCount together with the full asset part
		/// column set.
		/// </summary>
		public AssetPart Construct(IDataReader reader)
		{
			AssetPart assetPart = new AssetPart();
			
			// RCount is read first in the code, but the lookup is by name, so its position in the
			// result set does not matter.
			Int32 RCountOrdinal = reader.GetOrdinal("RCount");
			if (!reader.IsDBNull(RCountOrdinal))
			{
				// Stored on each AssetPart individually; a null RCount leaves that row's value at
				// the initial state of a new AssetPart.
				assetPart.RCount = reader.GetInt32(RCountOrdinal);
			}

			// From here on the reads mirror the lookup factory column for column, including types
			// and null handling, so any change to a column belongs in both factories.
			Int32 assetPartIDOrdinal = reader.GetOrdinal("AssetPartID");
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
				// GetInt16 expects a smallint column, the same width as the Int16? tank-count
				// filters in the identity.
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
				assetPart.CreatedOn = reader.GetDateTime(createdOnOrdinal);
			}
			Int32 lastUpdatedByOrdinal = reader.GetOrdinal("lastUpdatedBy");
			if (!reader.IsDBNull(lastUpdatedByOrdinal))
			{
				// The lowercase-first column name has to match the result set as spelled, just as
				// it does in the lookup factory.
				assetPart.lastUpdatedBy = reader.GetString(lastUpdatedByOrdinal);
			}
			Int32 lastUpdatedOnOrdinal = reader.GetOrdinal("LastUpdatedOn");
			if (!reader.IsDBNull(lastUpdatedOnOrdinal))
			{
				assetPart.LastUpdatedOn = reader.GetDateTime(lastUpdatedOnOrdinal);
			}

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
                // Read as a string here too, so the search procedure must return OilGallons with a
                // character type.
                assetPart.OilGallons = reader.GetString(OilGallonsOrdinal);
            }

            Int32 OverhaulDateOrdinal = reader.GetOrdinal("OverhaulDate");
            if (!reader.IsDBNull(OverhaulDateOrdinal))
            {
                assetPart.OverhaulDate = reader.GetDateTime(OverhaulDateOrdinal);
            }

            Int32 CollantTypeOrdinal = reader.GetOrdinal("CollantType");
            if (!reader.IsDBNull(CollantTypeOrdinal))
            {
                assetPart.CollantType = reader.GetString(CollantTypeOrdinal);
            }

            Int32 FiltersOrdinal = reader.GetOrdinal("Filters");
            if (!reader.IsDBNull(FiltersOrdinal))
            {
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
                // Year values are 16-bit, so a year such as 1998 is read with GetInt16 and would
                // not be widened to Int32.
                assetPart.YearOfManufacturer = reader.GetInt16(YearOfManufacturerOrdinal);
            }

            // One object per row; like the lookup factory, this method neither advances the reader
            // nor keeps state between calls.
            return assetPart;
		}
	}
#endregion


#region GetAssetPartSearchIdentity 
	/// <summary>
	/// Carries the criteria and paging settings for one search. It has no defaults and no
	/// validation, so whatever each property holds, null included, is handed to AddInParameter
	/// unchanged. It filters only on sixteen AssetPart fields; columns such as Position or SerialNo
	/// appear in results but cannot be searched through this type.
	/// </summary>
	class GetAssetPartSearchIdentity
	{   

		/// <summary>
		/// Takes all nineteen values by position. Several neighbours share a type, such as the
		/// three Int32? ids at the start or the two Decimal?/Int32? viscosity pairs, so swapped
		/// arguments compile without any error and silently filter on the wrong field.
		/// </summary>
		public GetAssetPartSearchIdentity(
			Int32? assetPartID,
			Int32? assetID,
			Int32? partID,
			String usageType,
			Decimal? fuelViscosity,
			Int32? fuelViscosityUnitID,
			Decimal? fuelViscosityTemp,
			Int32? fuelViscosityTempUnitID,
			Boolean? isScrubberInstalled,
			String scrubberType,
			Int16? noOfSettlingTanks,
			Int16? noOfServiceTanks,
			String isoFuelGrade,
			Boolean? isHomogenizerinstalled,
			String homogenizerLocation,
			String configuration, 
			Int32? currentPage, 
			Int32? pageSize, 
			String sortBy
		)
		{
			// Plain assignments: nothing is trimmed, defaulted or range-checked, so an empty
			// string stays an empty string and is not turned into null.
			this.AssetPartID = assetPartID ;
			this.AssetID = assetID ;
			this.PartID = partID ;
			this.UsageType = usageType ;
			this.FuelViscosity = fuelViscosity ;
			this.FuelViscosityUnitID = fuelViscosityUnitID ;
			this.FuelViscosityTemp = fuelViscosityTemp ;
			this.FuelViscosityTempUnitID = fuelViscosityTempUnitID ;
			this.IsScrubberInstalled = isScrubberInstalled ;
			this.ScrubberType = scrubberType ;
			this.NoOfSettlingTanks = noOfSettlingTanks ;
			this.NoOfServiceTanks = noOfServiceTanks ;
			this.IsoFuelGrade = isoFuelGrade ;
			this.IsHomogenizerinstalled = isHomogenizerinstalled ;
			this.HomogenizerLocation = homogenizerLocation ;
			this.Configuration = configuration;
			this.CurrentPage = currentPage;
			this.PageSize = pageSize;
			this.SortBy = sortBy;
		}

		/// <summary>
		/// Nullable value types let each numeric, boolean or ID filter be left unset, while the
		/// string filters use null for the same purpose.
		/// </summary>
		public Int32? AssetPartID {get; set;}
		public Int32? AssetID {get; set;}
		public Int32? PartID {get; set;}
		public String UsageType {get; set;}
		public Decimal? FuelViscosity {get; set;}
		public Int32? FuelViscosityUnitID {get; set;}
		public Decimal? FuelViscosityTemp {get; set;}
		public Int32? FuelViscosityTempUnitID {get; set;}
		public Boolean? IsScrubberInstalled {get; set;}
		public String ScrubberType {get; set;}
		public Int16? NoOfSettlingTanks {get; set;}
		public Int16? NoOfServiceTanks {get; set;}
		public String IsoFuelGrade {get; set;}
		public Boolean? IsHomogenizerinstalled {get; set;}
		public String HomogenizerLocation {get; set;}
		public String Configuration { get; set; }
		
		/// <summary>
		/// CurrentPage is index of current page in pagination
		/// </summary>
		public Int32? CurrentPage { get; set; }
		
		/// <summary>
		/// PageSize is number of rows of each page in pagination
		/// </summary>
		public Int32? PageSize { get; set; }
		
		/// <summary>
		/// SortBy is sorting information about column and direction of sorting, such as "ColumnName Direction"
		/// </summary>
		public String SortBy { get; set; }
	}
#endregion

#region GetAssetPartSearchSelectionFactory
	/// <summary>
	/// Builds the search command. The parameter names it adds begin with a lowercase letter and are
	/// exactly the keys the mapper below expects, so renaming one means editing both places as well
	/// as the stored procedure.
	/// </summary>
	internal sealed class GetAssetPartSearchSelectionFactory : ISelectionFactory<GetAssetPartSearchIdentity>,
		IDbToBusinessEntityNameMapper
	{
		#region ISelectionFactory<GetAssetPartSearchIdentity> Members
		public DbCommand ConstructSelectCommand(Database db,
			GetAssetPartSearchIdentity domainObject
			)
		{
			DbCommand cmd = db.GetStoredProcCommand("GetAssetPartSearch");
			// Each nullable property is passed as an object, and a Nullable with no value boxes to
			// null, so an unset filter is sent without a value rather than as zero or false.
			db.AddInParameter(cmd, "assetPartID",  DbType.Int32, domainObject.AssetPartID);
            db.AddInParameter(cmd, "assetID", DbType.Int32, domainObject.AssetID);
            db.AddInParameter(cmd, "partID", DbType.Int32, domainObject.PartID);
            // String filters use DbType.String with no size given, and the text is passed as it
            // stands, without trimming or wildcard handling in this code.
            db.AddInParameter(cmd, "usageType", DbType.String, domainObject.UsageType);
            db.AddInParameter(cmd, "fuelViscosity", DbType.Decimal, domainObject.FuelViscosity);
            db.AddInParameter(cmd, "fuelViscosityUnitID", DbType.Int32, domainObject.FuelViscosityUnitID);
            db.AddInParameter(cmd, "fuelViscosityTemp", DbType.Decimal, domainObject.FuelViscosityTemp);
            db.AddInParameter(cmd, "fuelViscosityTempUnitID", DbType.Int32, domainObject.FuelViscosityTempUnitID);
            // The boolean filters are nullable, so three states reach the procedure: true, false,
            // or no value at all.
            db.AddInParameter(cmd, "isScrubberInstalled", DbType.Boolean, domainObject.IsScrubberInstalled);
            db.AddInParameter(cmd, "scrubberType", DbType.String, domainObject.ScrubberType);
            // Int16 parameters match the Int16? properties; a tank count of 3, for example, goes
            // out as a 16-bit integer.
            db.AddInParameter(cmd, "noOfSettlingTanks", DbType.Int16, domainObject.NoOfSettlingTanks);
            db.AddInParameter(cmd, "noOfServiceTanks", DbType.Int16, domainObject.NoOfServiceTanks);
            db.AddInParameter(cmd, "isoFuelGrade", DbType.String, domainObject.IsoFuelGrade);
            db.AddInParameter(cmd, "isHomogenizerinstalled", DbType.Boolean, domainObject.IsHomogenizerinstalled);
            db.AddInParameter(cmd, "homogenizerLocation", DbType.String, domainObject.HomogenizerLocation);
            db.AddInParameter(cmd, "configuration", DbType.String, domainObject.Configuration);
            // Paging and sorting travel in the same command as the filters, so one procedure call
            // does the filtering, ordering and page selection; CurrentPage and PageSize are sent
            // even when null.
            db.AddInParameter(cmd, "currentPage", DbType.Int32, domainObject.CurrentPage);
			db.AddInParameter(cmd, "pageSize", DbType.Int32, domainObject.PageSize);
			// SortBy is only a parameter value; this code never builds SQL text from it, so any
			// parsing of the column and direction takes place in the procedure.
			db.AddInParameter(cmd, "sortBy", DbType.String, domainObject.SortBy);
			// Only builds and returns the command; nothing is executed here.
			return cmd;
		}
		#endregion

		#region IDbToBusinessEntityNameMapper Members

		/// <summary>
		/// Reverses the naming used in ConstructSelectCommand. Each lowercase-first parameter name
		/// maps to the identity property with an uppercase first letter; for example,
		/// "noOfServiceTanks" becomes "NoOfServiceTanks".
		/// </summary>
		public string MapDbParameterToBusinessEntityProperty(string dbParameter)
		{
			switch(dbParameter)
			{
                
                // A C# string switch matches case-sensitively, so "AssetPartID" with a capital A
                // would not hit this case and would throw.
                case "assetPartID":
					return "AssetPartID";
                                     
                case "assetID":
					return "AssetID";
                                     
                case "partID":
					return "PartID";
                                     
                case "usageType":
					return "UsageType";
                                     
                case "fuelViscosity":
					return "FuelViscosity";
                                     
                case "fuelViscosityUnitID":
					return "FuelViscosityUnitID";
                                     
                case "fuelViscosityTemp":
					return "FuelViscosityTemp";
                                     
                case "fuelViscosityTempUnitID":
					return "FuelViscosityTempUnitID";
                                     
                case "isScrubberInstalled":
					return "IsScrubberInstalled";
                                     
                case "scrubberType":
					return "ScrubberType";
                                     
                case "noOfSettlingTanks":
					return "NoOfSettlingTanks";
                                     
                case "noOfServiceTanks":
					return "NoOfServiceTanks";
                                     
                case "isoFuelGrade":
					return "IsoFuelGrade";
                                     
                // The lowercase "installed" is kept on both sides, so the names match as spelled.
                case "isHomogenizerinstalled":
					return "IsHomogenizerinstalled";
                                     
                case "homogenizerLocation":
					return "HomogenizerLocation";
                                     
                case "configuration":
					return "Configuration";
                                     
				// The paging and sort parameters map as well; they are not AssetPart fields, but
				// they are properties of the identity this factory reads.
				case "currentPage":
					return "CurrentPage";
                                     
				case "pageSize":
					return "PageSize";
                                     
				case "sortBy":
					return "SortBy";
                                     
				// Any parameter added to the command without a matching case here makes a lookup
				// of its name throw ArgumentException, with that name passed as the parameter
				// name.
				default:
					throw new ArgumentException(string.Format(CultureInfo.CurrentCulture,
                    GenericResources.InvalidParameterName), dbParameter);
			}
              
		}
		#endregion
	}

#endregion
}
