/*
 * Builds the stored procedure command for the item search from a GetItemSearchIdentity, and maps
 * the procedure's parameter names back to the identity's property names.
 * ItemRepository.GetItemSearch uses the command to fetch rows, which GetItemSearchFactory then
 * turns into Items. The repository passes the same instance to HandleSqlException, so a validation
 * error raised by the procedure can name the offending property.
 */
using System;
using System.Data.Common;
using Microsoft.Practices.EnterpriseLibrary.Data;
using BraveNor.LIMS.DAL.DataAccess.Generic;

namespace BraveNor.LIMS.DAL.DataAccess
{
    /// <summary>
    /// Holds no state, and ItemRepository.GetItemSearch creates a new instance on every call.
    /// </summary>
    internal sealed class GetItemSearchSelectionFactory : ISelectionFactory<GetItemSearchIdentity>, IDbToBusinessEntityNameMapper
    {
        #region ISelectionFactory

        /// <summary>
        /// Constructs the select command.
        /// </summary>
        /// <param name="db">The db.</param>
        /// <returns></returns>
        public DbCommand ConstructSelectCommand(Database db, GetItemSearchIdentity domainObject)
        {
            // The command names the procedure only, and every criterion becomes a named input
            // parameter below.
            DbCommand dbCommand = db.GetStoredProcCommand("GetItemSearch");

			// Unlike ItemInsertFactory, there is no null branch here. Each identity value goes
			// straight into the parameter, so a null string or an unset nullable, which boxes to
			// null, is passed as the value itself.
			db.AddInParameter(dbCommand, "itemCode", System.Data.DbType.String, domainObject.ItemCode);
			db.AddInParameter(dbCommand, "description", System.Data.DbType.String, domainObject.Description);
			// Active and EnableInventory are sent as Boolean, taken from the identity's bool?
			// properties.
			db.AddInParameter(dbCommand, "active", System.Data.DbType.Boolean, domainObject.Active);
			db.AddInParameter(dbCommand, "type", System.Data.DbType.String, domainObject.Type);
			db.AddInParameter(dbCommand, "subType", System.Data.DbType.String, domainObject.SubType);
			db.AddInParameter(dbCommand, "manufacturer", System.Data.DbType.String, domainObject.Manufacturer);
			db.AddInParameter(dbCommand, "defaultCost", System.Data.DbType.Decimal, domainObject.DefaultCost);
			db.AddInParameter(dbCommand, "defaultCurrencyID", System.Data.DbType.Int32, domainObject.DefaultCurrencyID);
			db.AddInParameter(dbCommand, "defaultQuantity", System.Data.DbType.Int32, domainObject.DefaultQuantity);
			db.AddInParameter(dbCommand, "defaultVendorID", System.Data.DbType.Int32, domainObject.DefaultVendorID);
			db.AddInParameter(dbCommand, "defaultStorageLocation", System.Data.DbType.String, domainObject.DefaultStorageLocation);
			db.AddInParameter(dbCommand, "defaultUnitID", System.Data.DbType.Int32, domainObject.DefaultUnitID);
			db.AddInParameter(dbCommand, "thresholdMinQty", System.Data.DbType.Int32, domainObject.ThresholdMinQty);
			db.AddInParameter(dbCommand, "thresholdMaxQty", System.Data.DbType.Int32, domainObject.ThresholdMaxQty);
			db.AddInParameter(dbCommand, "barcode", System.Data.DbType.String, domainObject.Barcode);
			db.AddInParameter(dbCommand, "enableInventory", System.Data.DbType.Boolean, domainObject.EnableInventory);
			db.AddInParameter(dbCommand, "locationID", System.Data.DbType.Int32, domainObject.LocationID);
			// DivisionID goes out as Int16, matching its short type and the GetInt16 read in
			// GetItemSearchFactory.
			db.AddInParameter(dbCommand, "divisionID", System.Data.DbType.Int16, domainObject.DivisionID);
			db.AddInParameter(dbCommand, "belongsTo", System.Data.DbType.String, domainObject.BelongsTo);
			db.AddInParameter(dbCommand, "recordID", System.Data.DbType.String, domainObject.RecordID);
			db.AddInParameter(dbCommand, "flags", System.Data.DbType.Int32, domainObject.Flags);
			db.AddInParameter(dbCommand, "defaultStorageItemID", System.Data.DbType.Int32, domainObject.DefaultStorageItemID);
			// The last three parameters carry no item field and come from the identity's
			// CurrentPage, PageSize and SortBy properties.
			db.AddInParameter(dbCommand, "currentPage", System.Data.DbType.Int32, domainObject.CurrentPage);
			db.AddInParameter(dbCommand, "pageSize", System.Data.DbType.Int32, domainObject.PageSize);
			db.AddInParameter(dbCommand, "sortBy", System.Data.DbType.String, domainObject.SortBy);

            return dbCommand;
        }

        #endregion ISelectionFactory

        #region INameMapper<string> Members

        /// <summary>
        /// Translates a procedure parameter name into the identity's property name; for example,
        /// "defaultVendorID" yields "DefaultVendorID". HandleSqlException calls this with the
        /// constraint-name part of a validation error. Matching is exact and case-sensitive, so
        /// "DefaultVendorID" as input is not found.
        /// </summary>
        public string MapDbParameterToBusinessEntityProperty(string dbParameter)
        {
            switch (dbParameter)
            {
				case "itemCode" :
					return "ItemCode";
				case "description" :
					return "Description";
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
				case "currentPage" :
					return "CurrentPage";
				case "pageSize" :
					return "PageSize";
				case "sortBy" :
					return "SortBy";

                default :
                    // Any name outside the list, null included, throws ArgumentException with the
                    // unmatched name as its parameter name. Inside HandleSqlException, this
                    // exception escapes in place of the validation exception being built.
                    throw new ArgumentException(string.Format(System.Globalization.CultureInfo.CurrentCulture, GenericResources.InvalidParameterName), dbParameter);
            }
        }

        #endregion INameMapper<string> Members
    }
}
