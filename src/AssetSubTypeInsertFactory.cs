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
	///		Insert Factory
	///   This logic is related to how the stored procedure invocation is constructed along with the specific insert logic for a Session of type AssetSubType
	/// </summary>
	internal sealed class AssetSubTypeInsertFactory : IDbToBusinessEntityNameMapper, IInsertFactory<AssetSubType>
	{
		#region IInsertFactory<AssetSubType> Members
		/// <summary>
		///		Constructs the insert command
		/// </summary>
		/// <param name="db"></param>
		/// <param name="assetSubType">The AssetSubType type </param>
		/// <returns></returns>
		public DbCommand ConstructInsertCommand(Database db, AssetSubType assetSubType)
		{
			// Builds the call to InsertAssetSubType. Every nullable field is added with no value
			// when it is unset, so the procedure always receives the full parameter list and the
			// database decides what a missing value means.
			DbCommand cmd = db.GetStoredProcCommand("InsertAssetSubType");

			// A null name is still sent as a parameter. Leaving it out would change the
			// procedure's parameter set and could break the call.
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

			// The new key comes back through this output parameter, sized 4 bytes for an Int32.
			// SetNewID reads it after the command runs, so that call must come after execution.
			db.AddOutParameter(cmd, "assetSubTypeID", DbType.Int32, 4);

			return cmd;
		}

		/// <summary>
		///		Handles assigning the new ID to the AssetSubType instance.
		/// </summary>
		/// <param name="db"></param>
		/// <param name="command"></param>
		/// <param name="assetSubType">The AssetSubType type</param>
		public void SetNewID(Database db, DbCommand command, AssetSubType assetSubType)
		{
			// The value is read back by name and cast straight to int. If the procedure leaves it
			// as DBNull, the cast throws instead of setting the ID.
			int assetSubTypeIDField = (int)db.GetParameterValue(command, "AssetSubTypeID");

			// Now write the ID back into the Instance
			assetSubType.AssetSubTypeID = assetSubTypeIDField;
		}

		/// <summary>
		///		Returns a string that represents the property name of AssetSubType that maps to the supplied database parameter
		/// </summary>
		/// <param name="dbParameter">The original name of the parameter to map</param>
		/// <returns>A string that represents the property name that the database parameter was mapped to </returns>
		public string MapDbParameterToBusinessEntityProperty(string dbParameter)
		{
			// Turns the camel-case parameter names used by the procedure into entity property
			// names, so that validation errors raised by the database can point at a property. Any
			// name not in this list throws ArgumentException.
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
