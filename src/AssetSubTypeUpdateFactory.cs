using System;
using System.Data;
using System.Data.Common;
using System.Globalization;

using BraveNor.LIMS.DAL.DataAccess.Generic;
using BraveNor.LIMS.DAL.BusinessEntities;
using Microsoft.Practices.EnterpriseLibrary.Data;

namespace BraveNor.LIMS.DAL.DataAccess
{
	/// <summary>
	///		Update Factory
	///   This logic is related to how the stored procedure invocation is constructed along with the specific update logic for a Session of type AssetSubType
	/// </summary>
	internal class AssetSubTypeUpdateFactory : IDbToBusinessEntityNameMapper, IUpdateFactory<AssetSubType>
	{
		#region IUpdateFactory<AssetSubType> Members
		/// <summary>
		///		Constructs update command for AssetSubType
		/// </summary>
		/// <param name="db"></param>
		/// <param name="assetSubType">The AssetSubType type</param>
		/// <returns></returns>
		public DbCommand ConstructUpdateCommand(Database db, AssetSubType assetSubType)
		{
			//Create the Command Object
			DbCommand cmd = db.GetStoredProcCommand("UpdateAssetSubType");


			// The key is always sent with no null check, because the update has to identify a row.
			db.AddInParameter(cmd, "assetSubTypeID", DbType.Int32, assetSubType.AssetSubTypeID);

			// Every nullable field is sent with no value when it is unset, which matches the way
			// the insert factory builds its parameters.
			if (assetSubType.AssetSubTypeName == null)
				db.AddInParameter(cmd, "assetSubTypeName", DbType.String);
			else
				db.AddInParameter(cmd, "assetSubTypeName", DbType.String, assetSubType.AssetSubTypeName);

			if (!assetSubType.Flags.HasValue)
				db.AddInParameter(cmd, "flags", DbType.Int32);
			else
				db.AddInParameter(cmd, "flags", DbType.Int32, assetSubType.Flags);

			if (!assetSubType.CreatedOn.HasValue)
				db.AddInParameter(cmd, "createdOn", DbType.DateTime);
			else
				db.AddInParameter(cmd, "createdOn", DbType.DateTime, assetSubType.CreatedOn);

			if (assetSubType.CreatedBy == null)
				db.AddInParameter(cmd, "createdBy", DbType.String);
			else
				db.AddInParameter(cmd, "createdBy", DbType.String, assetSubType.CreatedBy);

			if (!assetSubType.LastUpdatedOn.HasValue)
				db.AddInParameter(cmd, "lastUpdatedOn", DbType.DateTime);
			else
				db.AddInParameter(cmd, "lastUpdatedOn", DbType.DateTime, assetSubType.LastUpdatedOn);

			if (assetSubType.LastUpdatedBy == null)
				db.AddInParameter(cmd, "lastUpdatedBy", DbType.String);
			else
				db.AddInParameter(cmd, "lastUpdatedBy", DbType.String, assetSubType.LastUpdatedBy);

			if (!assetSubType.AssetTypeID.HasValue)
				db.AddInParameter(cmd, "assetTypeID", DbType.Int32);
			else
				db.AddInParameter(cmd, "assetTypeID", DbType.Int32, assetSubType.AssetTypeID);

			if (!assetSubType.Active.HasValue)
				db.AddInParameter(cmd, "active", DbType.Boolean);
			else
				db.AddInParameter(cmd, "active", DbType.Boolean, assetSubType.Active);

			// There is no output parameter here, unlike the insert, because the key is already
			// known.
			return cmd;
		}

		/// <summary>
		///		Returns a string that represents the property name of AssetSubType that maps to the supplied database parameter
		/// </summary>
		/// <param name="dbParameter">The original name of the parameter to map</param>
		/// <returns>A string that represents the property name that the database parameter was mapped to </returns>
		public string MapDbParameterToBusinessEntityProperty(string dbParameter)
		{
			// This has the same parameter-to-property mapping as the insert factory, including
			// assetSubTypeID. Keep the two lists in step with their procedures.
			switch(dbParameter)
			{
				case "assetSubTypeID":
					return "AssetSubTypeID";
				case "assetSubTypeName":
					return "AssetSubTypeName";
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
				case "assetTypeID":
					return "AssetTypeID";
				case "active":
					return "Active";
				default:
					throw new ArgumentException(String.Format(CultureInfo.CurrentCulture, GenericResources.InvalidParameterName), dbParameter);
			}
		}
		#endregion
	}
}
