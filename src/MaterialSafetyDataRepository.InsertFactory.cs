/*
 * Turns a MaterialSafetyData entity into an insert stored-procedure command and reads back the
 * generated key. ConstructInsertCommand adds fifteen input parameters, one per property, each
 * declared without a value when the property is empty, then one Int32 output parameter; SetNewID
 * copies that output into the entity and only has a value to read after the command has executed.
 * MapDbParameterToBusinessEntityProperty turns a procedure parameter name into the entity property
 * name, which the repository uses to attach validation errors to a property.
 */
using System;
using System.Data;
using Microsoft.Practices.EnterpriseLibrary.Data;
using BraveNor.LIMS.DAL.BusinessEntities;
using BraveNor.LIMS.DAL.DataAccess.Generic;
using System.Globalization;
using System.Data.Common;

namespace BraveNor.LIMS.DAL.DataAccess {
    internal sealed class MaterialSafetyDataInsertFactory : IInsertFactory<MaterialSafetyData>, IDbToBusinessEntityNameMapper {
/// <summary>
/// Parameters are tied to the procedure by name, so each name string below must match the
/// procedure's declaration exactly.
/// </summary>
public DbCommand ConstructInsertCommand(Database db, MaterialSafetyData materialSafetyData) {
            DbCommand dbCommand = db.GetStoredProcCommand("InsertMaterialSafetyData");

            // Nullable value properties are tested with HasValue; when empty the parameter is
            // still declared but given no value, otherwise the boxed value is passed, e.g.
            // LocationID 12 goes in as Int32 12.
            if (!materialSafetyData.LocationID.HasValue) {
                db.AddInParameter(dbCommand, "locationID", DbType.Int32);
            }
            else {
                db.AddInParameter(dbCommand, "locationID", DbType.Int32, materialSafetyData.LocationID);
            }

            if (!materialSafetyData.DivisionID.HasValue) {
                // DivisionID is a short, so the parameter is typed Int16, the same width the XML
                // row factory reads back with GetInt16.
                db.AddInParameter(dbCommand, "divisionID", DbType.Int16);
            }
            else {
                db.AddInParameter(dbCommand, "divisionID", DbType.Int16, materialSafetyData.DivisionID);
            }

            // String properties are tested against null instead; an empty string is not null and
            // is sent as an empty value.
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

            // Every branch pair declares its parameter either way, so the command carries all
            // fifteen inputs whatever the entity holds.
            if (!materialSafetyData.Flags.HasValue) {
                db.AddInParameter(dbCommand, "flags", DbType.Int32);
            }
            else {
                db.AddInParameter(dbCommand, "flags", DbType.Int32, materialSafetyData.Flags);
            }

            // CreatedOn and LastUpdatedOn are taken from the entity as given; nothing here fills
            // them in when they are empty.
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

            // Active is a nullable bool, so the procedure can receive true, false or no value.
            if (!materialSafetyData.Active.HasValue) {
                db.AddInParameter(dbCommand, "active", DbType.Boolean);
            }
            else {
                db.AddInParameter(dbCommand, "active", DbType.Boolean, materialSafetyData.Active);
            }

            // Size 4 is the byte width of an Int32; the procedure fills this output, and its value
            // exists only after execution.
            db.AddOutParameter(dbCommand, "materialSafetyDataID", DbType.Int32, 4);

            return dbCommand;
        }

        /// <summary>
        /// Call with the same command object after the insert has run, because the ID comes from
        /// that command's output parameter.
        /// </summary>
        public void SetNewID(Database db, System.Data.Common.DbCommand command, MaterialSafetyData materialSafetyData)
        {
            // The cast to int throws if the parameter holds DBNull, so this succeeds only when the
            // procedure has set the output.
            materialSafetyData.MaterialSafetyDataID = (int)db.GetParameterValue(command, "MaterialSafetyDataID");
        }
        #region MapDbParameterToBusinessEntityProperty
        /// <summary>
        /// Keys are the exact parameter names used above plus materialSafetyDataID, compared
        /// case-sensitively; e.g. "uNNumber" returns "UNNumber".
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
                // Any other name, including one that differs only in case, raises
                // ArgumentException with that name as ParamName.
                default: throw new ArgumentException(String.Format(CultureInfo.CurrentCulture, GenericResources.InvalidParameterName), dbParameter);
            }
        }
        #endregion
    }
}
