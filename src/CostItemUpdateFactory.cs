/*
 * Builds the UpdateCostItem stored-procedure command from a CostItem, with one input parameter for
 * each entity field. When the repository turns a validation error into an exception, the mapper
 * turns the procedure's parameter names back into CostItem property names. The two methods are
 * tied only by these names: every parameter added in ConstructUpdateCommand has a matching case in
 * the mapper, so a new field needs an entry in both.
 */
using System;
using System.Data;
using System.Data.Common;
using System.Globalization;
using BraveNor.LIMS.DAL.BusinessEntities;
using BraveNor.LIMS.DAL.DataAccess.Generic;
using Microsoft.Practices.EnterpriseLibrary.Data;

namespace BraveNor.LIMS.DAL.DataAccess
{
    internal class CostItemUpdateFactory : IDbToBusinessEntityNameMapper, IUpdateFactory<CostItem>
    {
		/// <summary>
		/// Active, CostAmount, the three ID fields and LocationID are added with their values
		/// directly. Every field compared with null uses the AddInParameter overload that takes no
		/// value when it is null. The parameter is added in both branches, so the procedure always
		/// receives all twenty parameters.
		/// </summary>
		public DbCommand ConstructUpdateCommand(Database db, CostItem costItem)
        {
			var cmd = db.GetStoredProcCommand("UpdateCostItem");
			db.AddInParameter(cmd, "active", DbType.Boolean, costItem.Active);
			// CostAmount is sent as DbType.Currency; the reader factories read the same column
			// back with GetDecimal.
			db.AddInParameter(cmd, "costAmount", DbType.Currency, costItem.CostAmount);
			if (costItem.CostCode == null) {
				db.AddInParameter(cmd, "costCode", DbType.String);
			} else {
				db.AddInParameter(cmd, "costCode", DbType.String, costItem.CostCode);
			}
			if (costItem.CostDesc == null) {
				db.AddInParameter(cmd, "costDesc", DbType.String);
			} else {
				db.AddInParameter(cmd, "costDesc", DbType.String, costItem.CostDesc);
			}
			db.AddInParameter(cmd, "costItemCategoryID", DbType.Int32, costItem.CostItemCategoryID);
			db.AddInParameter(cmd, "costItemID", DbType.Int32, costItem.CostItemID);
			db.AddInParameter(cmd, "costItemUnitID", DbType.Int32, costItem.CostItemUnitID);
			if (costItem.CreatedBy == null) {
				db.AddInParameter(cmd, "createdBy", DbType.String);
			} else {
				db.AddInParameter(cmd, "createdBy", DbType.String, costItem.CreatedBy);
			}
			// CreatedOn and LastUpdatedOn are compared with null, so an unset date goes through
			// the no-value overload rather than being sent as a DateTime.
			if (costItem.CreatedOn == null) {
				db.AddInParameter(cmd, "createdOn", DbType.DateTime);
			} else {
				db.AddInParameter(cmd, "createdOn", DbType.DateTime, costItem.CreatedOn);
			}
			if (costItem.LastUpdatedBy == null) {
				db.AddInParameter(cmd, "lastUpdatedBy", DbType.String);
			} else {
				db.AddInParameter(cmd, "lastUpdatedBy", DbType.String, costItem.LastUpdatedBy);
			}
			if (costItem.LastUpdatedOn == null) {
				db.AddInParameter(cmd, "lastUpdatedOn", DbType.DateTime);
			} else {
				db.AddInParameter(cmd, "lastUpdatedOn", DbType.DateTime, costItem.LastUpdatedOn);
			}
			db.AddInParameter(cmd, "locationID", DbType.Int32, costItem.LocationID);
			if (costItem.ObjectKey == null) {
				db.AddInParameter(cmd, "objectKey", DbType.String);
			} else {
				db.AddInParameter(cmd, "objectKey", DbType.String, costItem.ObjectKey);
			}
			if (costItem.ObjectType == null) {
				db.AddInParameter(cmd, "objectType", DbType.String);
			} else {
				db.AddInParameter(cmd, "objectType", DbType.String, costItem.ObjectType);
			}
			if (costItem.ObjectVal == null) {
				db.AddInParameter(cmd, "objectVal", DbType.String);
			} else {
				db.AddInParameter(cmd, "objectVal", DbType.String, costItem.ObjectVal);
			}
			// Flags is an Int32 field with a null check, unlike the three ID fields and
			// LocationID, which are always sent with their value.
			if (costItem.Flags == null) {
				db.AddInParameter(cmd, "flags", DbType.Int32);
			} else {
				db.AddInParameter(cmd, "flags", DbType.Int32, costItem.Flags);
			}
			if (costItem.FlexItemNo == null) {
				db.AddInParameter(cmd, "flexItemNo", DbType.String);
			} else {
				db.AddInParameter(cmd, "flexItemNo", DbType.String, costItem.FlexItemNo);
			}
			if (costItem.AdditionalDesc == null) {
				db.AddInParameter(cmd, "additionalDesc", DbType.String);
			} else {
				db.AddInParameter(cmd, "additionalDesc", DbType.String, costItem.AdditionalDesc);
			}
			if (costItem.QuoteDesc == null) {
				db.AddInParameter(cmd, "quoteDesc", DbType.String);
			} else {
				db.AddInParameter(cmd, "quoteDesc", DbType.String, costItem.QuoteDesc);
			}
			if (costItem.QuoteAdditionalDesc == null) {
				db.AddInParameter(cmd, "quoteAdditionalDesc", DbType.String);
			} else {
				db.AddInParameter(cmd, "quoteAdditionalDesc", DbType.String, costItem.QuoteAdditionalDesc);
			}
			return cmd;
        }

        /// <summary>
        /// Turns a procedure parameter name into a CostItem property name by matching the twenty
        /// names added above; each result is the same name with its first letter upper-cased, e.g.
        /// 'quoteAdditionalDesc' gives 'QuoteAdditionalDesc'. Matching is exact and case-sensitive,
        /// so 'CostCode' falls to the default case.
        /// </summary>
        public string MapDbParameterToBusinessEntityProperty(string dbParameter)
        {
            switch (dbParameter)
            {
				case "active":
					return "Active";
				case "costAmount":
					return "CostAmount";
				case "costCode":
					return "CostCode";
				case "costDesc":
					return "CostDesc";
				case "costItemCategoryID":
					return "CostItemCategoryID";
				case "costItemID":
					return "CostItemID";
				case "costItemUnitID":
					return "CostItemUnitID";
				case "createdBy":
					return "CreatedBy";
				case "createdOn":
					return "CreatedOn";
				case "lastUpdatedBy":
					return "LastUpdatedBy";
				case "lastUpdatedOn":
					return "LastUpdatedOn";
				case "locationID":
					return "LocationID";
				case "objectKey":
					return "ObjectKey";
				case "objectType":
					return "ObjectType";
				case "objectVal":
					return "ObjectVal";
				case "flags":
					return "Flags";
				case "flexItemNo":
					return "FlexItemNo";
				case "additionalDesc":
					return "AdditionalDesc";
				case "quoteDesc":
					return "QuoteDesc";
				case "quoteAdditionalDesc":
					return "QuoteAdditionalDesc";
				default:
					// An unknown name throws ArgumentException with the resource text as message
					// and the name as ParamName; string.Format has no arguments here and only
					// applies the current culture. Called from HandleSqlException, this replaces
					// the validation exception.
					throw new ArgumentException(string.Format(CultureInfo.CurrentCulture, GenericResources.InvalidParameterName), dbParameter);
            }
        }
    }
}
