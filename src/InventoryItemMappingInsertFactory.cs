/*
 * Builds the InsertInventoryItemMapping stored-procedure command from an InventoryItemMapping,
 * then reads the generated key back into that same object. Each optional field becomes either a
 * valued input parameter or, when null, a typed parameter added without a value, so the procedure
 * always receives the full parameter list. The repository's Add passes this factory to the base
 * insert and also uses it as the name mapper when translating a SqlException. SetNewID only makes
 * sense after the command has executed.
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
	internal sealed class InventoryItemMappingInsertFactory : IDbToBusinessEntityNameMapper, IInsertFactory<InventoryItemMapping>
	{
		public DbCommand ConstructInsertCommand(Database db, InventoryItemMapping inventoryItemMapping)
		{
			DbCommand dbCommand = db.GetStoredProcCommand("InsertInventoryItemMapping");
			// ItemID is sent unconditionally, without the null check applied to the optional
			// fields below.
			db.AddInParameter(dbCommand, "itemID", DbType.Int32, inventoryItemMapping.ItemID);
			if (inventoryItemMapping.MappingType == null)
			{
				// The overload without a value adds the parameter with no value set, rather than
				// leaving it out.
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
			if (inventoryItemMapping.CreatedBy == null)
			{
				db.AddInParameter(dbCommand, "createdBy", DbType.String);
			}
			else
			{
				db.AddInParameter(dbCommand, "createdBy", DbType.String, inventoryItemMapping.CreatedBy);
			}
			// Registers the output parameter through which the procedure returns the new key.
			db.AddOutParameter(dbCommand, "inventoryItemMappingID", DbType.Int32, inventoryItemMapping.InventoryItemMappingID);
			return dbCommand;
		}

		public void SetNewID(Database db, DbCommand command, InventoryItemMapping inventoryItemMapping)
		{
			// The direct cast to int throws if the output value comes back as DB null, so the
			// entity's key is set only when the procedure supplied one.
			int num = (int)db.GetParameterValue(command, "InventoryItemMappingID");
			inventoryItemMapping.InventoryItemMappingID = num;
		}

		/// <summary>
		/// Parameter names here are lower-camel; for example, "jsonData" maps to "JsonData", and
		/// any other name throws.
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
			default:
				throw new ArgumentException(string.Format(CultureInfo.CurrentCulture, GenericResources.InvalidParameterName), dbParameter);
			}
		}
	}
}
