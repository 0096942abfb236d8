/*
 * Builds the Enterprise Library command that writes an AssetDetail through the UpdateAssetDetail
 * stored procedure, and maps that procedure's parameter names back to AssetDetail property names.
 * ConstructUpdateCommand adds twenty input parameters in a fixed order: first the two IDs with no
 * null check, then each optional field, sending null when a string is null or a nullable value has
 * no value. MapDbParameterToBusinessEntityProperty is the reverse lookup for those same twenty
 * names. A parameter added, renamed or re-cased in one method therefore has to be changed in the
 * other as well.
 */
using System;
using System.Data;
using Microsoft.Practices.EnterpriseLibrary.Data;
using System.Globalization;
using BraveNor.LIMS.DAL.DataAccess.Generic;
using System.Data.Common;
using BraveNor.LIMS.DAL.BusinessEntities;


namespace BraveNor.LIMS.DAL.DataAccess
{
	/// <summary>
	/// Factory class to construct an SqlCommand to Update a specific database table
	/// row.
	/// </summary>
	internal class AssetDetailUpdateFactory : IDbToBusinessEntityNameMapper, IUpdateFactory<AssetDetail>
	{
		/// <summary>
		/// Constructs a DbCommand for update as stored proc"UpdateAssetDetail"
		/// </summary>
		public DbCommand ConstructUpdateCommand(Database db, AssetDetail assetDetail)
		{
			
			// Only the procedure name is fixed here. Every name added below must match a parameter
			// the procedure declares.
			DbCommand cmd = db.GetStoredProcCommand("UpdateAssetDetail");

			// AssetDetailID and AssetID have no null branch. Every call supplies both as Int32
			// values taken straight from the entity.
			db.AddInParameter(cmd, "assetDetailID", DbType.Int32, assetDetail.AssetDetailID);
			db.AddInParameter(cmd, "assetID", DbType.Int32, assetDetail.AssetID);
			// For string fields, a null reference is passed as a null parameter value. Any other
			// value, including an empty string, is passed through unchanged.
			if (assetDetail.ShipEmail == null)
				db.AddInParameter(cmd, "shipEmail", DbType.String, null);
			else
				db.AddInParameter(cmd, "shipEmail", DbType.String, assetDetail.ShipEmail);

			if (assetDetail.ShipInternetAccess == null)
				db.AddInParameter(cmd, "shipInternetAccess", DbType.String, null);
			else
				db.AddInParameter(cmd, "shipInternetAccess", DbType.String, assetDetail.ShipInternetAccess);

			// Nullable fields are tested with HasValue. For example, HasDripSample = true sends a
			// Boolean true, while HasDripSample = null sends null.
			if (assetDetail.HasDripSample.HasValue == false)
				db.AddInParameter(cmd, "hasDripSample", DbType.Boolean, null);
			else
				db.AddInParameter(cmd, "hasDripSample", DbType.Boolean, assetDetail.HasDripSample);

			if (assetDetail.ISOFuelGrade == null)
				db.AddInParameter(cmd, "iSOFuelGrade", DbType.String, null);
			else
				db.AddInParameter(cmd, "iSOFuelGrade", DbType.String, assetDetail.ISOFuelGrade);

			if (assetDetail.Superintendent == null)
				db.AddInParameter(cmd, "superintendent", DbType.String, null);
			else
				db.AddInParameter(cmd, "superintendent", DbType.String, assetDetail.Superintendent);

			if (assetDetail.InvoicingClientID.HasValue == false)
				db.AddInParameter(cmd, "invoicingClientID", DbType.Int32, null);
			else
				db.AddInParameter(cmd, "invoicingClientID", DbType.Int32, assetDetail.InvoicingClientID);

			if (assetDetail.FleetName == null)
				db.AddInParameter(cmd, "fleetName", DbType.String, null);
			else
				db.AddInParameter(cmd, "fleetName", DbType.String, assetDetail.FleetName);

			if (assetDetail.FleetManager == null)
				db.AddInParameter(cmd, "fleetManager", DbType.String, null);
			else
				db.AddInParameter(cmd, "fleetManager", DbType.String, assetDetail.FleetManager);

			if (assetDetail.CompanyName == null)
				db.AddInParameter(cmd, "companyName", DbType.String, null);
			else
				db.AddInParameter(cmd, "companyName", DbType.String, assetDetail.CompanyName);

			if (assetDetail.InvoiceAddress == null)
				db.AddInParameter(cmd, "invoiceAddress", DbType.String, null);
			else
				db.AddInParameter(cmd, "invoiceAddress", DbType.String, assetDetail.InvoiceAddress);

			// This parameter is spelled ClientID with a capital C, unlike its neighbours. The
			// mapper's case-sensitive switch uses the same spelling, so the two must change
			// together.
			if (assetDetail.ClientID.HasValue == false)
				db.AddInParameter(cmd, "ClientID", DbType.Int32, null);
			else
				db.AddInParameter(cmd, "ClientID", DbType.Int32, assetDetail.ClientID);

			if (assetDetail.LocationID.HasValue == false)
				db.AddInParameter(cmd, "locationID", DbType.Int32, null);
			else
				db.AddInParameter(cmd, "locationID", DbType.Int32, assetDetail.LocationID);

			if (assetDetail.ManufacturerID.HasValue == false)
				db.AddInParameter(cmd, "manufacturerID", DbType.Int32, null);
			else
				db.AddInParameter(cmd, "manufacturerID", DbType.Int32, assetDetail.ManufacturerID);

			if (assetDetail.ModelID.HasValue == false)
				db.AddInParameter(cmd, "modelID", DbType.Int32, null);
			else
				db.AddInParameter(cmd, "modelID", DbType.Int32, assetDetail.ModelID);

			if (assetDetail.SerialNo == null)
				db.AddInParameter(cmd, "serialNo", DbType.String, null);
			else
				db.AddInParameter(cmd, "serialNo", DbType.String, assetDetail.SerialNo);

			if (assetDetail.SiteID.HasValue == false)
				db.AddInParameter(cmd, "siteID", DbType.Int32, null);
			else
				db.AddInParameter(cmd, "siteID", DbType.Int32, assetDetail.SiteID);

			if (assetDetail.Operation == null)
				db.AddInParameter(cmd, "operation", DbType.String, null);
			else
				db.AddInParameter(cmd, "operation", DbType.String, assetDetail.Operation);

			// Sent as DbType.Int16, the same width the reader factories use when they load this
			// column with GetInt16.
			if (assetDetail.YearOfManufacturer.HasValue == false)
				db.AddInParameter(cmd, "yearOfManufacturer", DbType.Int16, null);
			else
				db.AddInParameter(cmd, "yearOfManufacturer", DbType.Int16, assetDetail.YearOfManufacturer);


			// The command is returned without being executed. Running it is left to the caller.
			return cmd;
		}

		/// <summary>
		/// Maps a Parameter Name to a Business Entity Property  Name
		/// </summary>
		/// <param name="dbParameter">Parameter that the Property is mapped to</param>
		/// <returns>Business Entity Property  Name</returns>
		public string MapDbParameterToBusinessEntityProperty(string dbParameter)
		{
			// This is an exact, case-sensitive match on the names used in ConstructUpdateCommand.
			// Most map by capitalising the first letter, e.g. "iSOFuelGrade" becomes
			// "ISOFuelGrade", while "ClientID" maps to itself.
			switch (dbParameter)
			{
				case "assetDetailID":
					return "AssetDetailID";
				case "assetID":
					return "AssetID";
				case "shipEmail":
					return "ShipEmail";
				case "shipInternetAccess":
					return "ShipInternetAccess";
				case "hasDripSample":
					return "HasDripSample";
				case "iSOFuelGrade":
					return "ISOFuelGrade";
				case "superintendent":
					return "Superintendent";
				case "invoicingClientID":
					return "InvoicingClientID";
				case "fleetName":
					return "FleetName";
				case "fleetManager":
					return "FleetManager";
				case "companyName":
					return "CompanyName";
				case "invoiceAddress":
					return "InvoiceAddress";
				case "ClientID":
					return "ClientID";
				case "locationID":
					return "LocationID";
				case "manufacturerID":
					return "ManufacturerID";
				case "modelID":
					return "ModelID";
				case "serialNo":
					return "SerialNo";
				case "siteID":
					return "SiteID";
				case "operation":
					return "Operation";
				case "yearOfManufacturer":
					return "YearOfManufacturer";
				// Any other name ends here, including null or a different casing such as
				// "clientID". The ArgumentException's message comes from
				// GenericResources.InvalidParameterName and its ParamName is the unmatched name.
				default:
					throw new ArgumentException(string.Format(CultureInfo.CurrentCulture, Generic.GenericResources.InvalidParameterName), dbParameter);
			}
		}

	}
}
