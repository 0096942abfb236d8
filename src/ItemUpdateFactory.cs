/*
 * Builds the update command for one Item. It adds a named input parameter for each of twenty-seven
 * Item fields to the UpdateItem procedure. For each field that can be null, it chooses between the
 * overload without a value and the one with the value. The mapper matches each of those parameter
 * names, exactly and case-sensitively, to the Item property it was read from. A parameter added to
 * the command needs a matching case in the mapper, and the reverse is also true.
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

    ///<Summary>
    /// This class implements IUpdateFactory and IDbToBusinessEntityNameMapper interfaces
    /// It is used to update a Item instance in the underlying data source
    /// It provides methods to construct a DbCommand object and map db parameters to Item properties
    ///</Summary>
    internal class ItemUpdateFactory: IUpdateFactory<Item>, IDbToBusinessEntityNameMapper
    {
	//// <Summary>
        /// Update the Item instance in the underlying DataSource
        /// </Summary>
        /// <param name="db">An instance of Database</param>
        /// <param name="item">The instance of Item</param>
        /// <returns>A DbCommand instance wrapping the update command to be executed</returns>
        public DbCommand ConstructUpdateCommand(Database db, Item item)
        {
			// The procedure name is fixed. The parameters below are added in a set order, and each
			// is declared with a DbType that must agree with what UpdateItem expects.
			DbCommand cmd = db.GetStoredProcCommand("UpdateItem");

            // itemID, active, enableInventory, locationID and divisionID are passed with no null
            // check, so their values always go to the procedure as they are.
            db.AddInParameter(cmd, "itemID", DbType.Int32, item.ItemID);
            // Both branches add itemCode, so the command carries the parameter whether or not
            // ItemCode is set. Only the branch with the value passes ItemCode itself. Every
            // nullable field below repeats this pattern.
            if (item.ItemCode == null)
                db.AddInParameter(cmd, "itemCode", DbType.String);
            else
                db.AddInParameter(cmd, "itemCode", DbType.String, item.ItemCode);
            if (item.Description == null)
                db.AddInParameter(cmd, "description", DbType.String);
            else
                db.AddInParameter(cmd, "description", DbType.String, item.Description);
            // CreatedOn and LastUpdatedOn are compared to null, so they can be nullable dates.
            // When a date is unset, the parameter is added without a value instead of being given
            // a default date.
            if (item.CreatedOn == null)
                db.AddInParameter(cmd, "createdOn", DbType.DateTime);
            else
                db.AddInParameter(cmd, "createdOn", DbType.DateTime, item.CreatedOn);
            if (item.CreatedBy == null)
                db.AddInParameter(cmd, "createdBy", DbType.String);
            else
                db.AddInParameter(cmd, "createdBy", DbType.String, item.CreatedBy);
            if (item.LastUpdatedOn == null)
                db.AddInParameter(cmd, "lastUpdatedOn", DbType.DateTime);
            else
                db.AddInParameter(cmd, "lastUpdatedOn", DbType.DateTime, item.LastUpdatedOn);
            if (item.LastUpdatedBy == null)
                db.AddInParameter(cmd, "lastUpdatedBy", DbType.String);
            else
                db.AddInParameter(cmd, "lastUpdatedBy", DbType.String, item.LastUpdatedBy);
            // active is a Boolean parameter taken straight from item.Active, with no null branch.
            db.AddInParameter(cmd, "active", DbType.Boolean, item.Active);
            if (item.Type == null)
                db.AddInParameter(cmd, "type", DbType.String);
            else
                db.AddInParameter(cmd, "type", DbType.String, item.Type);
            if (item.SubType == null)
                db.AddInParameter(cmd, "subType", DbType.String);
            else
                db.AddInParameter(cmd, "subType", DbType.String, item.SubType);
            if (item.Manufacturer == null)
                db.AddInParameter(cmd, "manufacturer", DbType.String);
            else
                db.AddInParameter(cmd, "manufacturer", DbType.String, item.Manufacturer);
            // defaultCost is a Decimal parameter. The numeric defaults and thresholds that follow
            // are Int32, and each one is null-checked on its own.
            if (item.DefaultCost == null)
                db.AddInParameter(cmd, "defaultCost", DbType.Decimal);
            else
                db.AddInParameter(cmd, "defaultCost", DbType.Decimal, item.DefaultCost);
            if (item.DefaultCurrencyID == null)
                db.AddInParameter(cmd, "defaultCurrencyID", DbType.Int32);
            else
                db.AddInParameter(cmd, "defaultCurrencyID", DbType.Int32, item.DefaultCurrencyID);
            if (item.DefaultQuantity == null)
                db.AddInParameter(cmd, "defaultQuantity", DbType.Int32);
            else
                db.AddInParameter(cmd, "defaultQuantity", DbType.Int32, item.DefaultQuantity);
            if (item.DefaultVendorID == null)
                db.AddInParameter(cmd, "defaultVendorID", DbType.Int32);
            else
                db.AddInParameter(cmd, "defaultVendorID", DbType.Int32, item.DefaultVendorID);
            if (item.DefaultStorageLocation == null)
                db.AddInParameter(cmd, "defaultStorageLocation", DbType.String);
            else
                db.AddInParameter(cmd, "defaultStorageLocation", DbType.String, item.DefaultStorageLocation);
            if (item.DefaultUnitID == null)
                db.AddInParameter(cmd, "defaultUnitID", DbType.Int32);
            else
                db.AddInParameter(cmd, "defaultUnitID", DbType.Int32, item.DefaultUnitID);
            if (item.ThresholdMinQty == null)
                db.AddInParameter(cmd, "thresholdMinQty", DbType.Int32);
            else
                db.AddInParameter(cmd, "thresholdMinQty", DbType.Int32, item.ThresholdMinQty);
            if (item.ThresholdMaxQty == null)
                db.AddInParameter(cmd, "thresholdMaxQty", DbType.Int32);
            else
                db.AddInParameter(cmd, "thresholdMaxQty", DbType.Int32, item.ThresholdMaxQty);
            if (item.Barcode == null)
                db.AddInParameter(cmd, "barcode", DbType.String);
            else
                db.AddInParameter(cmd, "barcode", DbType.String, item.Barcode);
            // enableInventory and locationID, like active, have no null branch and always carry
            // item's current value.
            db.AddInParameter(cmd, "enableInventory", DbType.Boolean, item.EnableInventory);
            db.AddInParameter(cmd, "locationID", DbType.Int32, item.LocationID);
            // divisionID is declared as Int16, matching the GetInt16 read of DivisionID in the
            // Item factory. A wider value would have to fit 16 bits.
            db.AddInParameter(cmd, "divisionID", DbType.Int16, item.DivisionID);
            if (item.BelongsTo == null)
                db.AddInParameter(cmd, "belongsTo", DbType.String);
            else
                db.AddInParameter(cmd, "belongsTo", DbType.String, item.BelongsTo);
            if (item.RecordID == null)
                db.AddInParameter(cmd, "recordID", DbType.String);
            else
                db.AddInParameter(cmd, "recordID", DbType.String, item.RecordID);
            if (item.Flags == null)
                db.AddInParameter(cmd, "flags", DbType.Int32);
            else
                db.AddInParameter(cmd, "flags", DbType.Int32, item.Flags);
            if (item.DefaultStorageItemID == null)
                db.AddInParameter(cmd, "defaultStorageItemID", DbType.Int32);
            else
                db.AddInParameter(cmd, "defaultStorageItemID", DbType.Int32, item.DefaultStorageItemID);
			// The command is returned without being run. Executing it is left to the caller.
			return cmd;
        }

	//// <Summary>
	/// Maps db parameters to BusinessEntity properties
	/// </Summary>
	/// <param name="dbParameter">Db parameter to Map</param>
	/// <returns>A string containing Business Entity property corresponding to the db parameter</returns>
        public string MapDbParameterToBusinessEntityProperty(string dbParameter)
        {
     		// all valid mappings parameters are here.
    		switch(dbParameter)
    		{
	    		// Each parameter name from ConstructUpdateCommand is matched exactly, so "itemID"
	    		// returns "ItemID", while "ItemID" or "itemid" falls through to the default and
	    		// throws.
	    		case "itemID":
		    		return "ItemID";
	    		case "itemCode":
		    		return "ItemCode";
	    		case "description":
		    		return "Description";
	    		case "createdOn":
		    		return "CreatedOn";
	    		case "createdBy":
		    		return "CreatedBy";
	    		case "lastUpdatedOn":
		    		return "LastUpdatedOn";
	    		case "lastUpdatedBy":
		    		return "LastUpdatedBy";
	    		case "active":
		    		return "Active";
	    		case "type":
		    		return "Type";
	    		case "subType":
		    		return "SubType";
	    		case "manufacturer":
		    		return "Manufacturer";
	    		case "defaultCost":
		    		return "DefaultCost";
	    		case "defaultCurrencyID":
		    		return "DefaultCurrencyID";
	    		case "defaultQuantity":
		    		return "DefaultQuantity";
	    		case "defaultVendorID":
		    		return "DefaultVendorID";
	    		case "defaultStorageLocation":
		    		return "DefaultStorageLocation";
	    		case "defaultUnitID":
		    		return "DefaultUnitID";
	    		case "thresholdMinQty":
		    		return "ThresholdMinQty";
	    		case "thresholdMaxQty":
		    		return "ThresholdMaxQty";
	    		case "barcode":
		    		return "Barcode";
	    		case "enableInventory":
		    		return "EnableInventory";
	    		case "locationID":
		    		return "LocationID";
	    		case "divisionID":
		    		return "DivisionID";
	    		case "belongsTo":
		    		return "BelongsTo";
	    		case "recordID":
		    		return "RecordID";
	    		case "flags":
		    		return "Flags";
	    		case "defaultStorageItemID":
		    		return "DefaultStorageItemID";
	    		// Any name with no case, including null, ends here.
	    		default:
                			// The ArgumentException uses the unmatched name as its parameter name.
                			// A parameter added to the command without a case here will throw when
                			// it is mapped.
                			throw new ArgumentException(string.Format(CultureInfo.CurrentCulture,GenericResources.InvalidParameterName), dbParameter);
    		}
        }
    }
}
