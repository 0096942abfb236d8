/*
 * Builds the UpdateDryCalSampleResult stored-procedure command from a DryCalSampleResult and maps
 * that command's parameter names back to entity property names. The repository's Save hands this
 * object to the base class to get the command. If SQL Server raises a validation error, the
 * repository passes the same object to HandleSqlException, which calls
 * MapDbParameterToBusinessEntityProperty with the parameter name from the error text. The
 * parameter names in ConstructUpdateCommand and the keys of the mapping switch are the same 28
 * strings, so adding or renaming a parameter means changing both places.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Data.SqlTypes;
using System.Data.Common;
using System.Globalization;
using Microsoft.Practices.EnterpriseLibrary.Data;

using BraveNor.LIMS.DAL.BusinessEntities;
using BraveNor.LIMS.DAL.DataAccess.Generic;

namespace BraveNor.LIMS.DAL.DataAccess
{
    /// <summary>
    /// One class plays both roles so that the names used when building the command are the names
    /// the mapper understands.
    /// </summary>
    internal class DryCalSampleResultUpdateFactory : IDbToBusinessEntityNameMapper, IUpdateFactory<DryCalSampleResult>
    {
        public DryCalSampleResultUpdateFactory() { }
        public DbCommand ConstructUpdateCommand(Database db, DryCalSampleResult dryCalSampleResult)
        {
            // The command is a stored-procedure call. Every value below is added as an input
            // parameter, not spliced into SQL text.
            DbCommand dbCommand = db.GetStoredProcCommand("UpdateDryCalSampleResult");

            // These three values are added directly with no null check, unlike every parameter
            // that follows.
            db.AddInParameter(dbCommand, "dryCalSampleResultID", DbType.Int64, dryCalSampleResult.DryCalSampleResultID);
            db.AddInParameter(dbCommand, "externalSystemID", DbType.Int32, dryCalSampleResult.ExternalSystemID);
            db.AddInParameter(dbCommand, "samID", DbType.Int32, dryCalSampleResult.samID);
            // The same pattern repeats for each remaining field. A non-null value is sent with its
            // type, and a null one is still declared, only without a value. That way the procedure
            // always receives all 28 parameter names.
            if (dryCalSampleResult.SamSample != null)
                db.AddInParameter(dbCommand, "samSample", DbType.String, dryCalSampleResult.SamSample);
            else
                db.AddInParameter(dbCommand, "samSample", DbType.String);

            // samDate and samTIME go over as strings, matching how the row factories read them
            // back with GetString, not as DateTime values.
            if (dryCalSampleResult.samDate != null)
                db.AddInParameter(dbCommand, "samDate", DbType.String, dryCalSampleResult.samDate);
            else
                db.AddInParameter(dbCommand, "samDate", DbType.String);

            if (dryCalSampleResult.samTIME != null)
                db.AddInParameter(dbCommand, "samTIME", DbType.String, dryCalSampleResult.samTIME);
            else
                db.AddInParameter(dbCommand, "samTIME", DbType.String);

            // The four measurement values, samWEIGHT, samSPIKE, samCV and samSPIKECV, are sent as
            // DbType.Decimal.
            if (dryCalSampleResult.samWEIGHT != null)
                db.AddInParameter(dbCommand, "samWEIGHT", DbType.Decimal, dryCalSampleResult.samWEIGHT);
            else
                db.AddInParameter(dbCommand, "samWEIGHT", DbType.Decimal);

            if (dryCalSampleResult.samSPIKE != null)
                db.AddInParameter(dbCommand, "samSPIKE", DbType.Decimal, dryCalSampleResult.samSPIKE);
            else
                db.AddInParameter(dbCommand, "samSPIKE", DbType.Decimal);

            if (dryCalSampleResult.samCV != null)
                db.AddInParameter(dbCommand, "samCV", DbType.Decimal, dryCalSampleResult.samCV);
            else
                db.AddInParameter(dbCommand, "samCV", DbType.Decimal);

            if (dryCalSampleResult.samSPIKECV != null)
                db.AddInParameter(dbCommand, "samSPIKECV", DbType.Decimal, dryCalSampleResult.samSPIKECV);
            else
                db.AddInParameter(dbCommand, "samSPIKECV", DbType.Decimal);

            if (dryCalSampleResult.samStatus != null)
                db.AddInParameter(dbCommand, "samStatus", DbType.String, dryCalSampleResult.samStatus);
            else
                db.AddInParameter(dbCommand, "samStatus", DbType.String);

            if (dryCalSampleResult.samType != null)
                db.AddInParameter(dbCommand, "samType", DbType.String, dryCalSampleResult.samType);
            else
                db.AddInParameter(dbCommand, "samType", DbType.String);

            // samCAL, samBOMB and samFactor are sent as 32-bit integers.
            if (dryCalSampleResult.samCAL != null)
                db.AddInParameter(dbCommand, "samCAL", DbType.Int32, dryCalSampleResult.samCAL);
            else
                db.AddInParameter(dbCommand, "samCAL", DbType.Int32);

            if (dryCalSampleResult.samBOMB != null)
                db.AddInParameter(dbCommand, "samBOMB", DbType.Int32, dryCalSampleResult.samBOMB);
            else
                db.AddInParameter(dbCommand, "samBOMB", DbType.Int32);

            if (dryCalSampleResult.samFactor != null)
                db.AddInParameter(dbCommand, "samFactor", DbType.Int32, dryCalSampleResult.samFactor);
            else
                db.AddInParameter(dbCommand, "samFactor", DbType.Int32);

            // The parameter is spelled "iGN" while the property is IGN. The mapper below
            // translates between the two spellings.
            if (dryCalSampleResult.IGN != null)
                db.AddInParameter(dbCommand, "iGN", DbType.Boolean, dryCalSampleResult.IGN);
            else
                db.AddInParameter(dbCommand, "iGN", DbType.Boolean);

            if (dryCalSampleResult.UsedCal != null)
                db.AddInParameter(dbCommand, "usedCal", DbType.Boolean, dryCalSampleResult.UsedCal);
            else
                db.AddInParameter(dbCommand, "usedCal", DbType.Boolean);

            if (dryCalSampleResult.ServerName != null)
                db.AddInParameter(dbCommand, "serverName", DbType.String, dryCalSampleResult.ServerName);
            else
                db.AddInParameter(dbCommand, "serverName", DbType.String);

            if (dryCalSampleResult.InstrumentID != null)
                db.AddInParameter(dbCommand, "instrumentID", DbType.Int32, dryCalSampleResult.InstrumentID);
            else
                db.AddInParameter(dbCommand, "instrumentID", DbType.Int32);

            if (dryCalSampleResult.Status != null)
                db.AddInParameter(dbCommand, "status", DbType.Int32, dryCalSampleResult.Status);
            else
                db.AddInParameter(dbCommand, "status", DbType.Int32);

            if (dryCalSampleResult.ErrorMessage != null)
                db.AddInParameter(dbCommand, "errorMessage", DbType.String, dryCalSampleResult.ErrorMessage);
            else
                db.AddInParameter(dbCommand, "errorMessage", DbType.String);

            // resultID is 64-bit, like dryCalSampleResultID, while the other id-like fields here
            // are 32-bit.
            if (dryCalSampleResult.ResultID != null)
                db.AddInParameter(dbCommand, "resultID", DbType.Int64, dryCalSampleResult.ResultID);
            else
                db.AddInParameter(dbCommand, "resultID", DbType.Int64);

            if (dryCalSampleResult.Flags != null)
                db.AddInParameter(dbCommand, "flags", DbType.Int32, dryCalSampleResult.Flags);
            else
                db.AddInParameter(dbCommand, "flags", DbType.Int32);

            if (dryCalSampleResult.LocationID != null)
                db.AddInParameter(dbCommand, "locationID", DbType.Int32, dryCalSampleResult.LocationID);
            else
                db.AddInParameter(dbCommand, "locationID", DbType.Int32);

            if (dryCalSampleResult.CreatedBy != null)
                db.AddInParameter(dbCommand, "createdBy", DbType.String, dryCalSampleResult.CreatedBy);
            else
                db.AddInParameter(dbCommand, "createdBy", DbType.String);

            // The audit fields (created and last-updated by and on) are taken from the entity as
            // given. This method does not stamp them itself.
            if (dryCalSampleResult.CreatedOn != null)
                db.AddInParameter(dbCommand, "createdOn", DbType.DateTime, dryCalSampleResult.CreatedOn);
            else
                db.AddInParameter(dbCommand, "createdOn", DbType.DateTime);

            if (dryCalSampleResult.LastUpdatedBy != null)
                db.AddInParameter(dbCommand, "lastUpdatedBy", DbType.String, dryCalSampleResult.LastUpdatedBy);
            else
                db.AddInParameter(dbCommand, "lastUpdatedBy", DbType.String);

            if (dryCalSampleResult.LastUpdatedOn != null)
                db.AddInParameter(dbCommand, "lastUpdatedOn", DbType.DateTime, dryCalSampleResult.LastUpdatedOn);
            else
                db.AddInParameter(dbCommand, "lastUpdatedOn", DbType.DateTime);

            // The command is only built here. Executing it and handling any SqlException is left
            // to the repository and its base class.
            return dbCommand;
        }
        /// <summary>
        /// Does an exact, case-sensitive match on the name taken from a validation error. For
        /// example, "samWEIGHT" returns "samWEIGHT", while "samweight" falls to the default branch
        /// and throws.
        /// </summary>
        public string MapDbParameterToBusinessEntityProperty(string dbParameter)
        {
            switch (dbParameter)
            {
            // Most keys differ from their property only by the case of the first letter, such as
            // dryCalSampleResultID to DryCalSampleResultID. The sam-prefixed properties other than
            // SamSample keep the parameter spelling unchanged.
            case "dryCalSampleResultID": return "DryCalSampleResultID";
            case "externalSystemID": return "ExternalSystemID";
            case "samID": return "samID";
            case "samSample": return "SamSample";
            case "samDate": return "samDate";
            case "samTIME": return "samTIME";
            case "samWEIGHT": return "samWEIGHT";
            case "samSPIKE": return "samSPIKE";
            case "samCV": return "samCV";
            case "samSPIKECV": return "samSPIKECV";
            case "samStatus": return "samStatus";
            case "samType": return "samType";
            case "samCAL": return "samCAL";
            case "samBOMB": return "samBOMB";
            case "samFactor": return "samFactor";
            // The one case where the first two letters change case: "iGN" becomes "IGN".
            case "iGN": return "IGN";
            case "usedCal": return "UsedCal";
            case "serverName": return "ServerName";
            case "instrumentID": return "InstrumentID";
            case "status": return "Status";
            case "errorMessage": return "ErrorMessage";
            case "resultID": return "ResultID";
            case "flags": return "Flags";
            case "locationID": return "LocationID";
            case "createdBy": return "CreatedBy";
            case "createdOn": return "CreatedOn";
            case "lastUpdatedBy": return "LastUpdatedBy";
            case "lastUpdatedOn": return "LastUpdatedOn";
            // The default branch rejects any name the update command does not declare. The unknown
            // name is passed as ArgumentException's parameter-name argument, and the message comes
            // from the resource string.
            default: throw new ArgumentException(String.Format(CultureInfo.CurrentCulture, GenericResources.InvalidParameterName), dbParameter);
            }
        }
    }
}
