/*
 * Turns a MaterialSafetyData entity into an update stored-procedure command. The entity's
 * MaterialSafetyDataID goes in first as the row key, followed by the same fifteen input parameters
 * as the insert command, each declared without a value when its property is empty; no output
 * parameter is added. The name mapper uses the same table as the insert mapper, so a validation
 * error naming a procedure parameter is reported against the matching property.
 */
using System;
using System.Data;
using Microsoft.Practices.EnterpriseLibrary.Data;
using BraveNor.LIMS.DAL.BusinessEntities;
using BraveNor.LIMS.DAL.DataAccess.Generic;
using System.Globalization;
using System.Data.Common;

namespace BraveNor.LIMS.DAL.DataAccess {
    internal class MaterialSafetyDataUpdateFactory : IUpdateFactory<MaterialSafetyData>, IDbToBusinessEntityNameMapper {
public DbCommand ConstructUpdateCommand(Database db, MaterialSafetyData materialSafetyData) {
            DbCommand dbCommand = db.GetStoredProcCommand("UpdateMaterialSafetyData");

            // The ID is added unconditionally and read as-is from the entity, so it must already
            // identify the row to change.
            db.AddInParameter(dbCommand, "materialSafetyDataID", DbType.Int32, materialSafetyData.MaterialSafetyDataID);

            // Null handling mirrors the insert command: an empty property still declares its
            // parameter, just with no value, so every input is present on each call.
            if (!materialSafetyData.LocationID.HasValue) {
                db.AddInParameter(dbCommand, "locationID", DbType.Int32);
            }
            else {
                db.AddInParameter(dbCommand, "locationID", DbType.Int32, materialSafetyData.LocationID);
            }

            // Typed Int16 to match the short DivisionID property.
            if (!materialSafetyData.DivisionID.HasValue) {
                db.AddInParameter(dbCommand, "divisionID", DbType.Int16);
            }
            else {
                db.AddInParameter(dbCommand, "divisionID", DbType.Int16, materialSafetyData.DivisionID);
            }

            if (materialSafetyData.BelongsTo == null) {
                db.AddInParameter(dbCommand, "belongsTo", DbType.String);
            }
            else {
                db.AddInParameter(dbCommand, "belongsTo", DbType.String, materialSafetyData.BelongsTo);
            }

            if (materialSafetyData.RecordID == null) {
                db.AddInParameter(dbCommand, "recordID", DbType.String);
            }
            else {
                db.AddInParameter(dbCommand, "recordID", DbType.String, materialSafetyData.RecordID);
            }

            if (materialSafetyData.Description == null) {
                db.AddInParameter(dbCommand, "description", DbType.String);
            }
            else {
                db.AddInParameter(dbCommand, "description", DbType.String, materialSafetyData.Description);
            }

            if (materialSafetyData.UNNumber == null) {
                db.AddInParameter(dbCommand, "uNNumber", DbType.String);
            }
            else {
                db.AddInParameter(dbCommand, "uNNumber", DbType.String, materialSafetyData.UNNumber);
            }

            if (materialSafetyData.ProductClass == null) {
                db.AddInParameter(dbCommand, "productClass", DbType.String);
            }
            else {
                db.AddInParameter(dbCommand, "productClass", DbType.String, materialSafetyData.ProductClass);
            }

            if (materialSafetyData.PackingGroup == null) {
                db.AddInParameter(dbCommand, "packingGroup", DbType.String);
            }
            else {
                db.AddInParameter(dbCommand, "packingGroup", DbType.String, materialSafetyData.PackingGroup);
            }

            if (materialSafetyData.PPE == null) {
                db.AddInParameter(dbCommand, "pPE", DbType.String);
            }
            else {
                db.AddInParameter(dbCommand, "pPE", DbType.String, materialSafetyData.PPE);
            }

            if (!materialSafetyData.Flags.HasValue) {
                db.AddInParameter(dbCommand, "flags", DbType.Int32);
            }
            else {
                db.AddInParameter(dbCommand, "flags", DbType.Int32, materialSafetyData.Flags);
            }

            // CreatedOn and CreatedBy are sent on updates as well, carrying whatever values the
            // entity currently holds.
            if (!materialSafetyData.CreatedOn.HasValue) {
                db.AddInParameter(dbCommand, "createdOn", DbType.DateTime);
            }
            else {
                db.AddInParameter(dbCommand, "createdOn", DbType.DateTime, materialSafetyData.CreatedOn);
            }

            if (materialSafetyData.CreatedBy == null) {
                db.AddInParameter(dbCommand, "createdBy", DbType.String);
            }
            else {
                db.AddInParameter(dbCommand, "createdBy", DbType.String, materialSafetyData.CreatedBy);
            }

            // LastUpdatedOn is not stamped here; the entity's value, or no value, is passed
            // through.
            if (!materialSafetyData.LastUpdatedOn.HasValue) {
                db.AddInParameter(dbCommand, "lastUpdatedOn", DbType.DateTime);
            }
            else {
                db.AddInParameter(dbCommand, "lastUpdatedOn", DbType.DateTime, materialSafetyData.LastUpdatedOn);
            }

            if (materialSafetyData.LastUpdatedBy == null) {
                db.AddInParameter(dbCommand, "lastUpdatedBy", DbType.String);
            }
            else {
                db.AddInParameter(dbCommand, "lastUpdatedBy", DbType.String, materialSafetyData.LastUpdatedBy);
            }

            if (!materialSafetyData.Active.HasValue) {
                db.AddInParameter(dbCommand, "active", DbType.Boolean);
            }
            else {
                db.AddInParameter(dbCommand, "active", DbType.Boolean, materialSafetyData.Active);
            }

            // No output parameter is added, so nothing has to be read back after the update runs.
            return dbCommand;
        }
        #region MapDbParameterToBusinessEntityProperty
        /// <summary>
        /// Identical to the insert mapper, so both commands report the same property for a given
        /// parameter name.
        /// </summary>
        public string MapDbParameterToBusinessEntityProperty(string dbParameter) {
            switch (dbParameter) {
                case "materialSafetyDataID": return "MaterialSafetyDataID";
                case "locationID": return "LocationID";
                case "divisionID": return "DivisionID";
                case "belongsTo": return "BelongsTo";
                case "recordID": return "RecordID";
                case "description": return "Description";
                case "uNNumber": return "UNNumber";
                case "productClass": return "ProductClass";
                case "packingGroup": return "PackingGroup";
                case "pPE": return "PPE";
                case "flags": return "Flags";
                case "createdOn": return "CreatedOn";
                case "createdBy": return "CreatedBy";
                case "lastUpdatedOn": return "LastUpdatedOn";
                case "lastUpdatedBy": return "LastUpdatedBy";
                case "active": return "Active";
                // Names outside the table raise ArgumentException carrying the unknown name as
                // ParamName.
                default: throw new ArgumentException(String.Format(CultureInfo.CurrentCulture, GenericResources.InvalidParameterName), dbParameter);
            }
        }
        #endregion
    }
}
