/*
 * Builds the stored-procedure command that writes a FleetAsset's current values back to the
 * database, and maps that procedure's parameter names to FleetAsset property names.
 * ConstructUpdateCommand only builds the command, and the caller executes it.
 * MapDbParameterToBusinessEntityProperty lets a validation error that names one of these
 * parameters be reported against the matching entity property, as FleetRepository's
 * HandleSqlException does for fleets.
 */
using BraveNor.LIMS.DAL.BusinessEntities;
using BraveNor.LIMS.DAL.DataAccess.Generic;
using Microsoft.Practices.EnterpriseLibrary.Data;
using System;
using System.Data;
using System.Data.Common;
using System.Globalization;


namespace BraveNor.LIMS.DAL.DataAccess
{
	internal class FleetAssetUpdateFactory : IDbToBusinessEntityNameMapper, IUpdateFactory<FleetAsset>
	{
		public FleetAssetUpdateFactory()
		{
		}




		#region IUpdateFactory<FleetAsset> Members

		/// <summary>
		/// The three ID values are always sent as given. Every other field is nullable and goes
		/// through a null check, so a missing value is added as a parameter with no value rather
		/// than skipped. All ten parameters are present, in the same order, on every call.
		/// </summary>
		public DbCommand ConstructUpdateCommand(Database db, FleetAsset fleetAsset)
		{
			DbCommand dbCommand = db.GetStoredProcCommand("UpdateFleetAsset");
			db.AddInParameter(dbCommand, "fleetAssetID", DbType.Int32, fleetAsset.FleetAssetID);
			db.AddInParameter(dbCommand, "fleetID", DbType.Int32, fleetAsset.FleetID);
			db.AddInParameter(dbCommand, "assetID", DbType.Int32, fleetAsset.AssetID);
			if (!fleetAsset.Active.HasValue) 
			{
				db.AddInParameter(dbCommand, "active", DbType.Boolean);
			}
			else 
			{ 
				db.AddInParameter(dbCommand, "active", DbType.Boolean, fleetAsset.Active);
			}
			// Strings are tested only against null; an empty string is not null and is sent as a
			// value.
			if (fleetAsset.ManagementCompany == null) {
				db.AddInParameter(dbCommand, "managementCompany", DbType.String);
			}else{
			db.AddInParameter(dbCommand, "managementCompany", DbType.String, fleetAsset.ManagementCompany);
			}
			if (!fleetAsset.Flags.HasValue) 
			{
				db.AddInParameter(dbCommand, "flags", DbType.Int32);
			}
			else 
			{ 
				db.AddInParameter(dbCommand, "flags", DbType.Int32, fleetAsset.Flags);
			}
			if (fleetAsset.CreatedBy == null) {
				db.AddInParameter(dbCommand, "createdBy", DbType.String);
			}else{
			db.AddInParameter(dbCommand, "createdBy", DbType.String, fleetAsset.CreatedBy);
			}
			if (!fleetAsset.CreatedOn.HasValue) 
			{
				db.AddInParameter(dbCommand, "createdOn", DbType.DateTime);
			}
			else 
			{ 
				db.AddInParameter(dbCommand, "createdOn", DbType.DateTime, fleetAsset.CreatedOn);
			}
			if (fleetAsset.LastUpdatedBy == null) {
				db.AddInParameter(dbCommand, "lastUpdatedBy", DbType.String);
			}else{
			db.AddInParameter(dbCommand, "lastUpdatedBy", DbType.String, fleetAsset.LastUpdatedBy);
			}
			if (!fleetAsset.LastUpdatedOn.HasValue) 
			{
				db.AddInParameter(dbCommand, "lastUpdatedOn", DbType.DateTime);
			}
			else 
			{ 
				db.AddInParameter(dbCommand, "lastUpdatedOn", DbType.DateTime, fleetAsset.LastUpdatedOn);
			}

			return dbCommand;
		}

		#endregion




		#region IDbToBusinessEntityNameMapper Members

		/// <summary>
		/// Turns each camel-case parameter name of the update procedure into the PascalCase
		/// property name, for example "managementCompany" gives "ManagementCompany". The match is
		/// exact and case-sensitive.
		/// </summary>
		public string MapDbParameterToBusinessEntityProperty(string dbParameter)
		{
			switch (dbParameter)
			{
				case "fleetAssetID":
					return "FleetAssetID";
				case "fleetID":
					return "FleetID";
				case "assetID":
					return "AssetID";
				case "active":
					return "Active";
				case "managementCompany":
					return "ManagementCompany";
				case "flags":
					return "Flags";
				case "createdBy":
					return "CreatedBy";
				case "createdOn":
					return "CreatedOn";
				case "lastUpdatedBy":
					return "LastUpdatedBy";
				case "lastUpdatedOn":
					return "LastUpdatedOn";
				// Any other name, including a differently cased one such as "FleetAssetId", throws
				// ArgumentException with the shared invalid-name message and the name as the
				// parameter argument.
				default:
					throw new ArgumentException(string.Format(CultureInfo.CurrentCulture, GenericResources.InvalidParameterName), dbParameter);
			}
		}

		#endregion
	}
}
