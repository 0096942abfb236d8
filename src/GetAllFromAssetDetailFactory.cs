/*
 * Turns the current row of a data reader into an AssetDetail. Each of twenty columns is found by
 * name with GetOrdinal, checked with IsDBNull, and only then read with a typed getter. A database
 * NULL therefore leaves the matching property at whatever a freshly constructed AssetDetail holds.
 * The reader must already be positioned on a row, and every named column must be present in the
 * result set even when its value is NULL.
 */
using System.Data;
using System.Linq;
using System.Text;
using Microsoft.Practices.EnterpriseLibrary.Data;
using BraveNor.LIMS.DAL.DataAccess.Generic;
using System.Data.Common;
using BraveNor.LIMS.DAL.BusinessEntities;


namespace BraveNor.LIMS.DAL.DataAccess
{
	/// <summary>
	/// Instantiates a GetAllFromAssetDetailFactory object
	/// </summary>
	internal class GetAllFromAssetDetailFactory : IDomainObjectFactory<AssetDetail>
	{
		/// <summary>
		/// Creates a AssetDetail Entity representing one row retrieved from the database
		/// </summary>
		/// <param name="reader">Data Reader</param>
		/// <returns>AssetDetail Entity</returns>
		public AssetDetail Construct(IDataReader reader)
		{
			// A new entity is created on each call. The reader is not advanced here, so one call
			// consumes exactly one row.
			AssetDetail assetDetail = new AssetDetail();

			// Lookup is by name, so column order in the result set does not matter. A missing or
			// misspelled column makes GetOrdinal throw.
			int assetDetailIDIndex = reader.GetOrdinal("AssetDetailID");
			// The IsDBNull guard comes before every read because the typed getters are not meant
			// for NULL values.
			if (!reader.IsDBNull(assetDetailIDIndex)) 
			assetDetail.AssetDetailID = reader.GetInt32(assetDetailIDIndex);

			int assetIDIndex = reader.GetOrdinal("AssetID");
			if (!reader.IsDBNull(assetIDIndex)) 
			assetDetail.AssetID = reader.GetInt32(assetIDIndex);

			int shipEmailIndex = reader.GetOrdinal("ShipEmail");
			if (!reader.IsDBNull(shipEmailIndex)) 
			assetDetail.ShipEmail = reader.GetString(shipEmailIndex);

			int shipInternetAccessIndex = reader.GetOrdinal("ShipInternetAccess");
			if (!reader.IsDBNull(shipInternetAccessIndex)) 
			assetDetail.ShipInternetAccess = reader.GetString(shipInternetAccessIndex);

			// Read with GetBoolean, so the column must come back as a boolean (bit) value.
			int hasDripSampleIndex = reader.GetOrdinal("HasDripSample");
			if (!reader.IsDBNull(hasDripSampleIndex)) 
			assetDetail.HasDripSample = reader.GetBoolean(hasDripSampleIndex);

			int iSOFuelGradeIndex = reader.GetOrdinal("ISOFuelGrade");
			if (!reader.IsDBNull(iSOFuelGradeIndex)) 
			assetDetail.ISOFuelGrade = reader.GetString(iSOFuelGradeIndex);

			int superintendentIndex = reader.GetOrdinal("Superintendent");
			if (!reader.IsDBNull(superintendentIndex)) 
			assetDetail.Superintendent = reader.GetString(superintendentIndex);

			int invoicingClientIDIndex = reader.GetOrdinal("InvoicingClientID");
			if (!reader.IsDBNull(invoicingClientIDIndex)) 
			assetDetail.InvoicingClientID = reader.GetInt32(invoicingClientIDIndex);

			int fleetNameIndex = reader.GetOrdinal("FleetName");
			if (!reader.IsDBNull(fleetNameIndex)) 
			assetDetail.FleetName = reader.GetString(fleetNameIndex);

			int fleetManagerIndex = reader.GetOrdinal("FleetManager");
			if (!reader.IsDBNull(fleetManagerIndex)) 
			assetDetail.FleetManager = reader.GetString(fleetManagerIndex);

			int companyNameIndex = reader.GetOrdinal("CompanyName");
			if (!reader.IsDBNull(companyNameIndex)) 
			assetDetail.CompanyName = reader.GetString(companyNameIndex);

			int invoiceAddressIndex = reader.GetOrdinal("InvoiceAddress");
			if (!reader.IsDBNull(invoiceAddressIndex)) 
			assetDetail.InvoiceAddress = reader.GetString(invoiceAddressIndex);

			int clientIDIndex = reader.GetOrdinal("ClientID");
			if (!reader.IsDBNull(clientIDIndex)) 
			assetDetail.ClientID = reader.GetInt32(clientIDIndex);

			int locationIDIndex = reader.GetOrdinal("LocationID");
			if (!reader.IsDBNull(locationIDIndex)) 
			assetDetail.LocationID = reader.GetInt32(locationIDIndex);

			int manufacturerIDIndex = reader.GetOrdinal("ManufacturerID");
			if (!reader.IsDBNull(manufacturerIDIndex)) 
			assetDetail.ManufacturerID = reader.GetInt32(manufacturerIDIndex);

			int modelIDIndex = reader.GetOrdinal("ModelID");
			if (!reader.IsDBNull(modelIDIndex)) 
			assetDetail.ModelID = reader.GetInt32(modelIDIndex);

			int serialNoIndex = reader.GetOrdinal("SerialNo");
			if (!reader.IsDBNull(serialNoIndex)) 
			assetDetail.SerialNo = reader.GetString(serialNoIndex);

			int siteIDIndex = reader.GetOrdinal("SiteID");
			if (!reader.IsDBNull(siteIDIndex)) 
			assetDetail.SiteID = reader.GetInt32(siteIDIndex);

			int operationIndex = reader.GetOrdinal("Operation");
			if (!reader.IsDBNull(operationIndex)) 
			assetDetail.Operation = reader.GetString(operationIndex);

			// Read with GetInt16, matching the DbType.Int16 the update factory sends for this
			// column.
			int yearOfManufacturerIndex = reader.GetOrdinal("YearOfManufacturer");
			if (!reader.IsDBNull(yearOfManufacturerIndex)) 
			assetDetail.YearOfManufacturer = reader.GetInt16(yearOfManufacturerIndex);

			// Any extra columns in the result set are ignored.
			return assetDetail;
		}
	}
}
