/*
 * Builds the UpdateInventoryItemMapping stored-procedure command, sending the key and every field
 * of an InventoryItemMapping as input parameters. It mirrors the insert factory's null handling
 * field for field, but passes the key in, adds no output parameter and reads nothing back. The
 * repository's Save hands it to the base Save, and to HandleSqlException as the name mapper.
 */
using Microsoft.Practices.EnterpriseLibrary.Data;
using System;
using System.Data;
using System.Data.Common;
using System.Globalization;
using BraveNor.LIMS.DAL.BusinessEntities;
using BraveNor.LIMS.DAL.DataAccess.Generic;

namespace BraveNor.LIMS.DAL.DataAccess
{
	internal class InventoryItemMappingUpdateFactory : IDbToBusinessEntityNameMapper, IUpdateFactory<InventoryItemMapping>
	{
		public DbCommand ConstructUpdateCommand(Database db, InventoryItemMapping inventoryItemMapping)
		{
			DbCommand dbCommand = db.GetStoredProcCommand("UpdateInventoryItemMapping");
			// The existing key selects the row to change; it is passed as is and not checked here.
			db.AddInParameter(dbCommand, "inventoryItemMappingID", DbType.Int32, inventoryItemMapping.InventoryItemMappingID);
			db.AddInParameter(dbCommand, "itemID", DbType.Int32, inventoryItemMapping.ItemID);
			// A null reference field or an empty nullable one adds a typed parameter with no
			// value, so every parameter the procedure declares is still present.
			if (inventoryItemMapping.MappingType == null)
			{
				db.AddInParameter(dbCommand, "mappingType", DbType.String);
			}
			else
			{
				db.AddInParameter(dbCommand, "mappingType", DbType.String, inventoryItemMapping.MappingType);
			}
			if (inventoryItemMapping.JsonData == null)
			{
				db.AddInParameter(dbCommand, "jsonData", DbType.String);
			}
			else
			{
				db.AddInParameter(dbCommand, "jsonData", DbType.String, inventoryItemMapping.JsonData);
			}
			if (!inventoryItemMapping.Flags.HasValue)
			{
				db.AddInParameter(dbCommand, "flags", DbType.Int32);
			}
			else
			{
				db.AddInParameter(dbCommand, "flags", DbType.Int32, inventoryItemMapping.Flags);
			}
			if (!inventoryItemMapping.LastUpdatedOn.HasValue)
			{
				db.AddInParameter(dbCommand, "lastUpdatedOn", DbType.DateTime);
			}
			else
			{
				db.AddInParameter(dbCommand, "lastUpdatedOn", DbType.DateTime, inventoryItemMapping.LastUpdatedOn);
			}
			if (inventoryItemMapping.LastUpdatedBy == null)
			{
				db.AddInParameter(dbCommand, "lastUpdatedBy", DbType.String);
			}
			else
			{
				db.AddInParameter(dbCommand, "lastUpdatedBy", DbType.String, inventoryItemMapping.LastUpdatedBy);
			}
			if (!inventoryItemMapping.CreatedOn.HasValue)
			{
				db.AddInParameter(dbCommand, "createdOn", DbType.DateTime);
			}
			else
			{
				db.AddInParameter(dbCommand, "createdOn", DbType.DateTime, inventoryItemMapping.CreatedOn);
			}
			// CreatedOn and CreatedBy are sent on update too, taken from the object as it stands.
			if (inventoryItemMapping.CreatedBy == null)
			{
				db.AddInParameter(dbCommand, "createdBy", DbType.String);
			}
			else
			{
				db.AddInParameter(dbCommand, "createdBy", DbType.String, inventoryItemMapping.CreatedBy);
			}
			return dbCommand;
		}

		/// <summary>
		/// Uses the same lower-camel names as the command above, including the key; unknown names
		/// throw ArgumentException.
		/// </summary>
		public string MapDbParameterToBusinessEntityProperty(string dbParameter)
		{
			switch (dbParameter)
			{
			case "inventoryItemMappingID":
				return "InventoryItemMappingID";
			case "itemID":
				return "ItemID";
			case "mappingType":
				return "MappingType";
			case "jsonData":
				return "JsonData";
			case "flags":
				return "Flags";
			case "lastUpdatedOn":
				return "LastUpdatedOn";
			case "lastUpdatedBy":
				return "LastUpdatedBy";
			case "createdOn":
				return "CreatedOn";
			case "createdBy":
				return "CreatedBy";
			}
			throw new ArgumentException(string.Format(CultureInfo.CurrentCulture, GenericResources.InvalidParameterName), dbParameter);
		}
	}
}
