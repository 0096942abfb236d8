/*
 * Builds the insert command for a DryCalSampleResult, writes the new identifier back into the
 * entity after the command runs, and maps procedure parameter names to entity properties. The
 * calls must happen in order: ConstructInsertCommand first, then the caller executes the command,
 * then SetNewID with that same command. An output parameter only holds a value once its command
 * has run. Most fields pass a null check that chooses between a typed parameter with no value and
 * one that carries the value.
 */
namespace BraveNor.LIMS.DAL.DataAccess
{
    using BraveNor.LIMS.DAL.BusinessEntities;
    using BraveNor.LIMS.DAL.DataAccess.Generic;
    using Microsoft.Practices.EnterpriseLibrary.Data;
    using System;
    using System.Data;
    using System.Data.Common;
    using System.Globalization;

    internal sealed class DryCalSampleResultInsertFactory : IDbToBusinessEntityNameMapper, IInsertFactory<DryCalSampleResult>
    {
        /// <summary>
        /// Adds 27 input parameters and one output parameter, in the order of the entity's fields.
        /// Each name must match the procedure and also be a case in the mapper.
        /// </summary>
        public DbCommand ConstructInsertCommand(Database db, DryCalSampleResult dryCalSampleResult)
        {
            DbCommand dbCommand = db.GetStoredProcCommand("InsertDryCalSampleResult");
            // ExternalSystemID and samID are added directly, with no null check.
            db.AddInParameter(dbCommand, "externalSystemID", DbType.Int32, dryCalSampleResult.ExternalSystemID);
            db.AddInParameter(dbCommand, "samID", DbType.Int32, dryCalSampleResult.samID);
            // For each checked field, null adds a parameter with only its name and type, and any
            // other value adds the parameter with that value.
            if (dryCalSampleResult.SamSample == null) {
                db.AddInParameter(dbCommand, "samSample", DbType.String);
            } else {
                db.AddInParameter(dbCommand, "samSample", DbType.String, dryCalSampleResult.SamSample);
            }
            // samDate and samTIME are sent as String, not DateTime, so the procedure receives
            // whatever text the entity holds.
            if (dryCalSampleResult.samDate == null) {
                db.AddInParameter(dbCommand, "samDate", DbType.String);
            } else {
                db.AddInParameter(dbCommand, "samDate", DbType.String, dryCalSampleResult.samDate);
            }
            if (dryCalSampleResult.samTIME == null) {
                db.AddInParameter(dbCommand, "samTIME", DbType.String);
            } else {
                db.AddInParameter(dbCommand, "samTIME", DbType.String, dryCalSampleResult.samTIME);
            }
            // samWEIGHT, samSPIKE, samCV and samSPIKECV are sent as Decimal. The samCAL, samBOMB
            // and samFactor parameters that follow are sent as Int32.
            if ((dryCalSampleResult.samWEIGHT == null)) {
                db.AddInParameter(dbCommand, "samWEIGHT", DbType.Decimal);
            } else {
                db.AddInParameter(dbCommand, "samWEIGHT", DbType.Decimal, dryCalSampleResult.samWEIGHT);
            }
            if ((dryCalSampleResult.samSPIKE == null)) {
                db.AddInParameter(dbCommand, "samSPIKE", DbType.Decimal);
            } else {
                db.AddInParameter(dbCommand, "samSPIKE", DbType.Decimal, dryCalSampleResult.samSPIKE);
            }
            if ((dryCalSampleResult.samCV == null)) {
                db.AddInParameter(dbCommand, "samCV", DbType.Decimal);
            } else {
                db.AddInParameter(dbCommand, "samCV", DbType.Decimal, dryCalSampleResult.samCV);
            }
            if ((dryCalSampleResult.samSPIKECV == null)) {
                db.AddInParameter(dbCommand, "samSPIKECV", DbType.Decimal);
            } else {
                db.AddInParameter(dbCommand, "samSPIKECV", DbType.Decimal, dryCalSampleResult.samSPIKECV);
            }
            if (dryCalSampleResult.samStatus == null) {
                db.AddInParameter(dbCommand, "samStatus", DbType.String);
            } else {
                db.AddInParameter(dbCommand, "samStatus", DbType.String, dryCalSampleResult.samStatus);
            }
            if (dryCalSampleResult.samType == null) {
                db.AddInParameter(dbCommand, "samType", DbType.String);
            } else {
                db.AddInParameter(dbCommand, "samType", DbType.String, dryCalSampleResult.samType);
            }
            if ((dryCalSampleResult.samCAL == null)) {
                db.AddInParameter(dbCommand, "samCAL", DbType.Int32);
            } else {
                db.AddInParameter(dbCommand, "samCAL", DbType.Int32, dryCalSampleResult.samCAL);
            }
            if ((dryCalSampleResult.samBOMB == null)) {
                db.AddInParameter(dbCommand, "samBOMB", DbType.Int32);
            } else {
                db.AddInParameter(dbCommand, "samBOMB", DbType.Int32, dryCalSampleResult.samBOMB);
            }
            if ((dryCalSampleResult.samFactor == null)) {
                db.AddInParameter(dbCommand, "samFactor", DbType.Int32);
            } else {
                db.AddInParameter(dbCommand, "samFactor", DbType.Int32, dryCalSampleResult.samFactor);
            }
            // The procedure parameter is spelled "iGN", with a lower-case first letter, while the
            // entity property is IGN. The mapper depends on this pairing.
            if ((dryCalSampleResult.IGN == null)) {
                db.AddInParameter(dbCommand, "iGN", DbType.Boolean);
            } else {
                db.AddInParameter(dbCommand, "iGN", DbType.Boolean, dryCalSampleResult.IGN);
            }
            if ((dryCalSampleResult.UsedCal == null)) {
                db.AddInParameter(dbCommand, "usedCal", DbType.Boolean);
            } else {
                db.AddInParameter(dbCommand, "usedCal", DbType.Boolean, dryCalSampleResult.UsedCal);
            }
            if (dryCalSampleResult.ServerName == null) {
                db.AddInParameter(dbCommand, "serverName", DbType.String);
            } else {
                db.AddInParameter(dbCommand, "serverName", DbType.String, dryCalSampleResult.ServerName);
            }
            if ((dryCalSampleResult.InstrumentID == null)) {
                db.AddInParameter(dbCommand, "instrumentID", DbType.Int32);
            } else {
                db.AddInParameter(dbCommand, "instrumentID", DbType.Int32, dryCalSampleResult.InstrumentID);
            }
            if ((dryCalSampleResult.Status == null)) {
                db.AddInParameter(dbCommand, "status", DbType.Int32);
            } else {
                db.AddInParameter(dbCommand, "status", DbType.Int32, dryCalSampleResult.Status);
            }
            if (dryCalSampleResult.ErrorMessage == null) {
                db.AddInParameter(dbCommand, "errorMessage", DbType.String);
            } else {
                db.AddInParameter(dbCommand, "errorMessage", DbType.String, dryCalSampleResult.ErrorMessage);
            }
            // ResultID is the only input parameter sent as Int64.
            if ((dryCalSampleResult.ResultID == null)) {
                db.AddInParameter(dbCommand, "resultID", DbType.Int64);
            } else {
                db.AddInParameter(dbCommand, "resultID", DbType.Int64, dryCalSampleResult.ResultID);
            }
            if ((dryCalSampleResult.Flags == null)) {
                db.AddInParameter(dbCommand, "flags", DbType.Int32);
            } else {
                db.AddInParameter(dbCommand, "flags", DbType.Int32, dryCalSampleResult.Flags);
            }
            if ((dryCalSampleResult.LocationID == null)) {
                db.AddInParameter(dbCommand, "locationID", DbType.Int32);
            } else {
                db.AddInParameter(dbCommand, "locationID", DbType.Int32, dryCalSampleResult.LocationID);
            }
            if (dryCalSampleResult.CreatedBy == null) {
                db.AddInParameter(dbCommand, "createdBy", DbType.String);
            } else {
                db.AddInParameter(dbCommand, "createdBy", DbType.String, dryCalSampleResult.CreatedBy);
            }
            if ((dryCalSampleResult.CreatedOn == null)) {
                db.AddInParameter(dbCommand, "createdOn", DbType.DateTime);
            } else {
                db.AddInParameter(dbCommand, "createdOn", DbType.DateTime, dryCalSampleResult.CreatedOn);
            }
            if (dryCalSampleResult.LastUpdatedBy == null) {
                db.AddInParameter(dbCommand, "lastUpdatedBy", DbType.String);
            } else {
                db.AddInParameter(dbCommand, "lastUpdatedBy", DbType.String, dryCalSampleResult.LastUpdatedBy);
            }
            if ((dryCalSampleResult.LastUpdatedOn == null)) {
                db.AddInParameter(dbCommand, "lastUpdatedOn", DbType.DateTime);
            } else {
                db.AddInParameter(dbCommand, "lastUpdatedOn", DbType.DateTime, dryCalSampleResult.LastUpdatedOn);
            }
            // The output parameter is declared with size 8, the byte width of a 64-bit integer. It
            // holds no value until the command has been executed.
            db.AddOutParameter(dbCommand, "dryCalSampleResultID", DbType.Int64, 8);
            return dbCommand;
        }

        /// <summary>
        /// Call this only after the command from ConstructInsertCommand has been executed. It reads
        /// the output parameter and stores the value as the entity's DryCalSampleResultID.
        /// </summary>
        public void SetNewID(Database db, DbCommand command, DryCalSampleResult dryCalSampleResult)
        {
            // The cast unboxes the value, so the parameter must hold a boxed long. A DBNull or any
            // other type throws an InvalidCastException.
            long newID = ((long)(db.GetParameterValue(command, "DryCalSampleResultID")));
            dryCalSampleResult.DryCalSampleResultID = newID;
        }

        /// <summary>
        /// Exact, case-sensitive mapping over all 28 names the command uses. Several sam-prefixed
        /// names, such as samID and samWEIGHT, map to properties spelled the same way. samSample
        /// and the remaining names map to properties whose first letter is upper case.
        /// </summary>
        public string MapDbParameterToBusinessEntityProperty(string dbParameter)
        {
            switch (dbParameter)
            {
                case "dryCalSampleResultID":
                    return "DryCalSampleResultID";
                case "externalSystemID":
                    return "ExternalSystemID";
                case "samID":
                    return "samID";
                case "samSample":
                    return "SamSample";
                case "samDate":
                    return "samDate";
                case "samTIME":
                    return "samTIME";
                case "samWEIGHT":
                    return "samWEIGHT";
                case "samSPIKE":
                    return "samSPIKE";
                case "samCV":
                    return "samCV";
                case "samSPIKECV":
                    return "samSPIKECV";
                case "samStatus":
                    return "samStatus";
                case "samType":
                    return "samType";
                case "samCAL":
                    return "samCAL";
                case "samBOMB":
                    return "samBOMB";
                case "samFactor":
                    return "samFactor";
                case "iGN":
                    return "IGN";
                case "usedCal":
                    return "UsedCal";
                case "serverName":
                    return "ServerName";
                case "instrumentID":
                    return "InstrumentID";
                case "status":
                    return "Status";
                case "errorMessage":
                    return "ErrorMessage";
                case "resultID":
                    return "ResultID";
                case "flags":
                    return "Flags";
                case "locationID":
                    return "LocationID";
                case "createdBy":
                    return "CreatedBy";
                case "createdOn":
                    return "CreatedOn";
                case "lastUpdatedBy":
                    return "LastUpdatedBy";
                case "lastUpdatedOn":
                    return "LastUpdatedOn";
                // An unknown name throws an ArgumentException. The exception carries the
                // InvalidParameterName resource message and uses the rejected name as its
                // parameter name.
                default:
                    throw new ArgumentException(string.Format(CultureInfo.CurrentCulture, GenericResources.InvalidParameterName), dbParameter);
            }
        }
    }
}
