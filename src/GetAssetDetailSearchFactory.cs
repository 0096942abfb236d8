/*
 * Turns one row of a search result into an AssetDetail plus its nested Asset. It first reads an
 * RCount column, then the twenty AssetDetail columns the other row factories read, then a set of
 * asset columns written onto assetDetail.Asset. Every column is found by name and guarded with
 * IsDBNull before a typed read, so a NULL keeps a default and a missing column throws. The code
 * never creates assetDetail.Asset. It depends on the AssetDetail constructor supplying a non-null
 * Asset, or the Asset assignments throw NullReferenceException.
 */
using System;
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
	/// Instantiates a GetAssetDetailSearchFactory object
	/// </summary>
	internal class GetAssetDetailSearchFactory : IDomainObjectFactory<AssetDetail>
	{
		/// <summary>
		/// Creates a AssetDetail Entity representing one row retrieved from the database
		/// </summary>
		/// <param name="reader">Data Reader</param>
		/// <returns>AssetDetail Entity</returns>
		public AssetDetail Construct(IDataReader reader)
		{
			AssetDetail assetDetail = new AssetDetail();
			// RCount is taken from each row itself rather than from a separate result, so the
			// query must return it as a column on every row or GetOrdinal throws.
			int rCountIndex = reader.GetOrdinal("RCount");
			if (!reader.IsDBNull(rCountIndex)) 
			assetDetail.RCount = reader.GetInt32(rCountIndex);

			int assetDetailIDIndex = reader.GetOrdinal("AssetDetailID");
			if (!reader.IsDBNull(assetDetailIDIndex)) 
			assetDetail.AssetDetailID = reader.GetInt32(assetDetailIDIndex);

			int assetIDIndex = reader.GetOrdinal("AssetID");
			if (!reader.IsDBNull(assetIDIndex)) 
			{
				// The same AssetID is written to both the detail and its nested Asset, keeping the
				// two equal. If the column is NULL, neither is set.
				assetDetail.AssetID = reader.GetInt32(assetIDIndex);
				assetDetail.Asset.AssetID = reader.GetInt32(assetIDIndex);
			}
			int shipEmailIndex = reader.GetOrdinal("ShipEmail");
			if (!reader.IsDBNull(shipEmailIndex)) 
			assetDetail.ShipEmail = reader.GetString(shipEmailIndex);

			int shipInternetAccessIndex = reader.GetOrdinal("ShipInternetAccess");
			if (!reader.IsDBNull(shipInternetAccessIndex)) 
			assetDetail.ShipInternetAccess = reader.GetString(shipInternetAccessIndex);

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

			int yearOfManufacturerIndex = reader.GetOrdinal("YearOfManufacturer");
			if (!reader.IsDBNull(yearOfManufacturerIndex)) 
			assetDetail.YearOfManufacturer = reader.GetInt16(yearOfManufacturerIndex);
			// From here on, values go onto assetDetail.Asset instead of the detail. The row must
			// carry these asset columns alongside the detail columns.
			int assetNameIndex = reader.GetOrdinal("AssetName");
			if (!reader.IsDBNull(assetNameIndex)) 
			assetDetail.Asset.AssetName = reader.GetString(assetNameIndex);
			
			assetNameIndex = reader.GetOrdinal("AssetName");
			if (!reader.IsDBNull(assetNameIndex)) 
			assetDetail.Asset.AssetName = reader.GetString(assetNameIndex);
			
			int assetDescriptionIndex = reader.GetOrdinal("AssetDescription");
			if (!reader.IsDBNull(assetDescriptionIndex)) 
			assetDetail.Asset.AssetDescription = reader.GetString(assetDescriptionIndex);
			
			int assetTypeIDIndex = reader.GetOrdinal("AssetTypeID");
			if (!reader.IsDBNull(assetTypeIDIndex)) 
			assetDetail.Asset.AssetTypeID = reader.GetInt32(assetTypeIDIndex);
			
			// DivisionID is read with GetInt16, so its column must be a 16-bit integer, unlike the
			// Int32 type and subtype IDs around it.
			int divisionIDIndex = reader.GetOrdinal("DivisionID");
			if (!reader.IsDBNull(divisionIDIndex)) 
			assetDetail.Asset.DivisionID = reader.GetInt16(divisionIDIndex);
			
			int assetNoIndex = reader.GetOrdinal("AssetNo");
			if (!reader.IsDBNull(assetNoIndex)) 
			assetDetail.Asset.AssetNo = reader.GetString(assetNoIndex);
			
			int assetSubTypeIDIndex = reader.GetOrdinal("AssetSubTypeID");
			if (!reader.IsDBNull(assetSubTypeIDIndex)) 
			assetDetail.Asset.AssetSubTypeID = reader.GetInt32(assetSubTypeIDIndex);
			
			// Flags is copied as a raw Int32 with no interpretation here.
			int flagsIndex = reader.GetOrdinal("Flags");
			if (!reader.IsDBNull(flagsIndex)) 
			assetDetail.Asset.Flags = reader.GetInt32(flagsIndex);
			
			int statusIDIndex = reader.GetOrdinal("StatusID");
			if (!reader.IsDBNull(statusIDIndex)) 
			assetDetail.Asset.StatusID = reader.GetInt32(statusIDIndex);
			
			// The audit timestamps are read with GetDateTime. A NULL leaves the Asset's default
			// value in place rather than any sentinel date.
			int createdOnIndex = reader.GetOrdinal("CreatedOn");
			if (!reader.IsDBNull(createdOnIndex)) 
			assetDetail.Asset.CreatedOn = reader.GetDateTime(createdOnIndex);
			
			int createdByIndex = reader.GetOrdinal("CreatedBy");
			if (!reader.IsDBNull(createdByIndex)) 
			assetDetail.Asset.CreatedBy = reader.GetString(createdByIndex);
			
			int lastUpdatedOnIndex = reader.GetOrdinal("LastUpdatedOn");
			if (!reader.IsDBNull(lastUpdatedOnIndex)) 
			assetDetail.Asset.LastUpdatedOn = reader.GetDateTime(lastUpdatedOnIndex);
			
			int lastUpdatedByIndex = reader.GetOrdinal("LastUpdatedBy");
			if (!reader.IsDBNull(lastUpdatedByIndex)) 
			assetDetail.Asset.LastUpdatedBy = reader.GetString(lastUpdatedByIndex);
			
			// Each returned entity carries its own RCount alongside the detail and Asset fields.
			return assetDetail;
		}
	}
}
