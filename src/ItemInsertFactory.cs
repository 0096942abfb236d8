/*
 * Builds the command for the item insert procedure from an Item, reads the generated key back into
 * that Item, and maps parameter names to Item property names. SetNewID reads the output parameter
 * declared here, so it works only after this command has run. Most fields go through a null check
 * that selects the overload without a value. Active, EnableInventory, LocationID and DivisionID
 * are passed straight through. ItemRepository.Add also hands this factory to HandleSqlException
 * for error mapping.
 */
using System;
using System.Data.Common;
using Microsoft.Practices.EnterpriseLibrary.Data;
using BraveNor.LIMS.DAL.BusinessEntities;
using BraveNor.LIMS.DAL.DataAccess.Generic;

namespace BraveNor.LIMS.DAL.DataAccess
{
    /// <summary>
    /// Holds no state, and ItemRepository.Add creates one per call.
    /// </summary>
    internal sealed class ItemInsertFactory : IDbToBusinessEntityNameMapper, IInsertFactory<Item>
    {
        #region IInsertFactory

        /// <summary>
        /// Constructs the insert command.
        /// </summary>
        /// <param name="db">The db.</param>
        /// <param name="item">The item.</param>
        /// <returns></returns>
        public DbCommand ConstructInsertCommand(Database db, Item item)
        {
            // Parameter names are camelCase and must match both the procedure's parameters and the
            // keys handled by MapDbParameterToBusinessEntityProperty below.
            DbCommand dbCommand = db.GetStoredProcCommand("InsertItem");

			// For a null field the AddInParameter overload that takes no value is used; otherwise
			// the value overload passes the field. The same pattern repeats for each optional
			// field that follows.
			if (item.ItemCode == null)
				db.AddInParameter(dbCommand, "itemCode", System.Data.DbType.String);
			else
				db.AddInParameter(dbCommand, "itemCode", System.Data.DbType.String, item.ItemCode);
			if (item.Description == null)
				db.AddInParameter(dbCommand, "description", System.Data.DbType.String);
			else
				db.AddInParameter(dbCommand, "description", System.Data.DbType.String, item.Description);
			// CreatedOn and LastUpdatedOn are sent as DateTime, the type GetItemSearchFactory uses
			// to read them back.
			if (item.CreatedOn == null)
				db.AddInParameter(dbCommand, "createdOn", System.Data.DbType.DateTime);
			else
				db.AddInParameter(dbCommand, "createdOn", System.Data.DbType.DateTime, item.CreatedOn);
			if (item.CreatedBy == null)
				db.AddInParameter(dbCommand, "createdBy", System.Data.DbType.String);
			else
				db.AddInParameter(dbCommand, "createdBy", System.Data.DbType.String, item.CreatedBy);
			if (item.LastUpdatedOn == null)
				db.AddInParameter(dbCommand, "lastUpdatedOn", System.Data.DbType.DateTime);
			else
				db.AddInParameter(dbCommand, "lastUpdatedOn", System.Data.DbType.DateTime, item.LastUpdatedOn);
			if (item.LastUpdatedBy == null)
				db.AddInParameter(dbCommand, "lastUpdatedBy", System.Data.DbType.String);
			else
				db.AddInParameter(dbCommand, "lastUpdatedBy", System.Data.DbType.String, item.LastUpdatedBy);
			// Active has no null branch, so its value is passed directly, whatever it holds.
			db.AddInParameter(dbCommand, "active", System.Data.DbType.Boolean, item.Active);
			if (item.Type == null)
				db.AddInParameter(dbCommand, "type", System.Data.DbType.String);
			else
				db.AddInParameter(dbCommand, "type", System.Data.DbType.String, item.Type);
			if (item.SubType == null)
				db.AddInParameter(dbCommand, "subType", System.Data.DbType.String);
			else
				db.AddInParameter(dbCommand, "subType", System.Data.DbType.String, item.SubType);
			if (item.Manufacturer == null)
				db.AddInParameter(dbCommand, "manufacturer", System.Data.DbType.String);
			else
				db.AddInParameter(dbCommand, "manufacturer", System.Data.DbType.String, item.Manufacturer);
			// DefaultCost is sent as Decimal, matching the decimal read in GetItemSearchFactory.
			if (item.DefaultCost == null)
				db.AddInParameter(dbCommand, "defaultCost", System.Data.DbType.Decimal);
			else
				db.AddInParameter(dbCommand, "defaultCost", System.Data.DbType.Decimal, item.DefaultCost);
			if (item.DefaultCurrencyID == null)
				db.AddInParameter(dbCommand, "defaultCurrencyID", System.Data.DbType.Int32);
			else
				db.AddInParameter(dbCommand, "defaultCurrencyID", System.Data.DbType.Int32, item.DefaultCurrencyID);
			if (item.DefaultQuantity == null)
				db.AddInParameter(dbCommand, "defaultQuantity", System.Data.DbType.Int32);
			else
				db.AddInParameter(dbCommand, "defaultQuantity", System.Data.DbType.Int32, item.DefaultQuantity);
			if (item.DefaultVendorID == null)
				db.AddInParameter(dbCommand, "defaultVendorID", System.Data.DbType.Int32);
			else
				db.AddInParameter(dbCommand, "defaultVendorID", System.Data.DbType.Int32, item.DefaultVendorID);
			if (item.DefaultStorageLocation == null)
				db.AddInParameter(dbCommand, "defaultStorageLocation", System.Data.DbType.String);
			else
				db.AddInParameter(dbCommand, "defaultStorageLocation", System.Data.DbType.String, item.DefaultStorageLocation);
			if (item.DefaultUnitID == null)
				db.AddInParameter(dbCommand, "defaultUnitID", System.Data.DbType.Int32);
			else
				db.AddInParameter(dbCommand, "defaultUnitID", System.Data.DbType.Int32, item.DefaultUnitID);
			if (item.ThresholdMinQty == null)
				db.AddInParameter(dbCommand, "thresholdMinQty", System.Data.DbType.Int32);
			else
				db.AddInParameter(dbCommand, "thresholdMinQty", System.Data.DbType.Int32, item.ThresholdMinQty);
			if (item.ThresholdMaxQty == null)
				db.AddInParameter(dbCommand, "thresholdMaxQty", System.Data.DbType.Int32);
			else
				db.AddInParameter(dbCommand, "thresholdMaxQty", System.Data.DbType.Int32, item.ThresholdMaxQty);
			if (item.Barcode == null)
				db.AddInParameter(dbCommand, "barcode", System.Data.DbType.String);
			else
				db.AddInParameter(dbCommand, "barcode", System.Data.DbType.String, item.Barcode);
			// EnableInventory, LocationID and DivisionID skip the null branch, like Active.
			// DivisionID is sent as Int16 to match its short type.
			db.AddInParameter(dbCommand, "enableInventory", System.Data.DbType.Boolean, item.EnableInventory);
			db.AddInParameter(dbCommand, "locationID", System.Data.DbType.Int32, item.LocationID);
			db.AddInParameter(dbCommand, "divisionID", System.Data.DbType.Int16, item.DivisionID);
			if (item.BelongsTo == null)
				db.AddInParameter(dbCommand, "belongsTo", System.Data.DbType.String);
			else
				db.AddInParameter(dbCommand, "belongsTo", System.Data.DbType.String, item.BelongsTo);
			if (item.RecordID == null)
				db.AddInParameter(dbCommand, "recordID", System.Data.DbType.String);
			else
				db.AddInParameter(dbCommand, "recordID", System.Data.DbType.String, item.RecordID);
			if (item.Flags == null)
				db.AddInParameter(dbCommand, "flags", System.Data.DbType.Int32);
			else
				db.AddInParameter(dbCommand, "flags", System.Data.DbType.Int32, item.Flags);
			if (item.DefaultStorageItemID == null)
				db.AddInParameter(dbCommand, "defaultStorageItemID", System.Data.DbType.Int32);
			else
				db.AddInParameter(dbCommand, "defaultStorageItemID", System.Data.DbType.Int32, item.DefaultStorageItemID);

			// Declares a 4-byte Int32 output parameter, added after all inputs, through which the
			// procedure hands back the new key that SetNewID copies into ItemID.
			db.AddOutParameter(dbCommand, "itemID", System.Data.DbType.Int32, 4);

            return dbCommand;
        }
        /// <summary>
        /// Sets the new ID.
        /// </summary>
        /// <param name="db">The db.</param>
        /// <param name="command">The command.</param>
        /// <param name="item">The item.</param>
        public void SetNewID(Database db, DbCommand command, Item item)
        {
			// Must run after the insert command has executed, on the same command instance. The
			// value is unboxed with a direct cast, so the procedure must assign the output. A
			// DBNull left there would make the cast throw, and ItemID would stay unchanged.
			int newID = (int) db.GetParameterValue(command, "ItemID");
            item.ItemID = newID;
        }
        #endregion IInsertFactory

        #region INameMapper<string> Members

        /// <summary>
        /// Maps each insert parameter name, the output "itemID" included, to its Item property.
        /// HandleSqlException uses this to name the property in a validation error; for example, a
        /// constraint-name part of "barcode" gives "Barcode". Matching is exact and case-sensitive.
        /// </summary>
        public string MapDbParameterToBusinessEntityProperty(string dbParameter)
        {
            switch (dbParameter) {
				case "itemID" :
					return "ItemID";
				case "itemCode" :
					return "ItemCode";
				case "description" :
					return "Description";
				case "createdOn" :
					return "CreatedOn";
				case "createdBy" :
					return "CreatedBy";
				case "lastUpdatedOn" :
					return "LastUpdatedOn";
				case "lastUpdatedBy" :
					return "LastUpdatedBy";
				case "active" :
					return "Active";
				case "type" :
					return "Type";
				case "subType" :
					return "SubType";
				case "manufacturer" :
					return "Manufacturer";
				case "defaultCost" :
					return "DefaultCost";
				case "defaultCurrencyID" :
					return "DefaultCurrencyID";
				case "defaultQuantity" :
					return "DefaultQuantity";
				case "defaultVendorID" :
					return "DefaultVendorID";
				case "defaultStorageLocation" :
					return "DefaultStorageLocation";
				case "defaultUnitID" :
					return "DefaultUnitID";
				case "thresholdMinQty" :
					return "ThresholdMinQty";
				case "thresholdMaxQty" :
					return "ThresholdMaxQty";
				case "barcode" :
					return "Barcode";
				case "enableInventory" :
					return "EnableInventory";
				case "locationID" :
					return "LocationID";
				case "divisionID" :
					return "DivisionID";
				case "belongsTo" :
					return "BelongsTo";
				case "recordID" :
					return "RecordID";
				case "flags" :
					return "Flags";
				case "defaultStorageItemID" :
					return "DefaultStorageItemID";

                default :
                    // An unlisted name throws ArgumentException carrying that name, which escapes
                    // in place of the validation exception HandleSqlException was about to throw.
                    throw new ArgumentException(string.Format(System.Globalization.CultureInfo.CurrentCulture, GenericResources.InvalidParameterName), dbParameter);
            }
        }

        #endregion
    }
}
