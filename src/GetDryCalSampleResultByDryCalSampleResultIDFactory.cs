/*
 * Turns the row returned by the lookup by DryCalSampleResultID into a DryCalSampleResult. The
 * repository's GetDryCalSampleResultByDryCalSampleResultID hands this factory to the base FindOne.
 * It reads the same 28 columns with the same getters, in the same order, as the list factory, so a
 * change to the table's columns has to be made in both. Each column is located by name, a NULL
 * value is skipped, and any other value is copied into the matching property.
 */
using System;
using System.Text;
using System.Data;
using System.Data.SqlClient;
using System.Data.SqlTypes;
using System.Data.Common;
using Microsoft.Practices.EnterpriseLibrary.Data;

using BraveNor.LIMS.DAL.BusinessEntities;
using BraveNor.LIMS.DAL.DataAccess.Generic;

namespace BraveNor.LIMS.DAL.DataAccess
{
    /// <summary>
    /// Sealed and stateless. Construct depends only on the reader passed in.
    /// </summary>
    internal sealed class GetDryCalSampleResultByDryCalSampleResultIDFactory : IDomainObjectFactory<DryCalSampleResult>
    {
        /// <summary>
        /// Works on the reader's current row and never calls Read itself, so the caller positions
        /// the reader first.
        /// </summary>
        public DryCalSampleResult Construct(IDataReader reader)
        {
            // A new entity per call. Properties whose columns are NULL keep the values set by
            // DryCalSampleResult's constructor.
            DryCalSampleResult dryCalSampleResult = new DryCalSampleResult();

            // Column lookups are by name, so the procedure may return columns in any order.
            // However, each of the 28 names must be present or GetOrdinal throws.
            int dryCalSampleResultIDColumnIndex = reader.GetOrdinal("DryCalSampleResultID");
            if (!reader.IsDBNull(dryCalSampleResultIDColumnIndex))
                dryCalSampleResult.DryCalSampleResultID = reader.GetInt64(dryCalSampleResultIDColumnIndex);

            int externalSystemIDColumnIndex = reader.GetOrdinal("ExternalSystemID");
            if (!reader.IsDBNull(externalSystemIDColumnIndex))
                dryCalSampleResult.ExternalSystemID = reader.GetInt32(externalSystemIDColumnIndex);

            // samID is read as a 32-bit integer, matching the Int32 parameter the update factory
            // sends for it.
            int samIDColumnIndex = reader.GetOrdinal("samID");
            if (!reader.IsDBNull(samIDColumnIndex))
                dryCalSampleResult.samID = reader.GetInt32(samIDColumnIndex);

            // "SamSample" is the one sam-prefixed column name written with a capital S.
            int samSampleColumnIndex = reader.GetOrdinal("SamSample");
            if (!reader.IsDBNull(samSampleColumnIndex))
                dryCalSampleResult.SamSample = reader.GetString(samSampleColumnIndex);

            // samDate and samTIME stay as strings. No date parsing happens here.
            int samDateColumnIndex = reader.GetOrdinal("samDate");
            if (!reader.IsDBNull(samDateColumnIndex))
                dryCalSampleResult.samDate = reader.GetString(samDateColumnIndex);

            int samTIMEColumnIndex = reader.GetOrdinal("samTIME");
            if (!reader.IsDBNull(samTIMEColumnIndex))
                dryCalSampleResult.samTIME = reader.GetString(samTIMEColumnIndex);

            // samWEIGHT, samSPIKE, samCV and samSPIKECV are read with GetDecimal.
            int samWEIGHTColumnIndex = reader.GetOrdinal("samWEIGHT");
            if (!reader.IsDBNull(samWEIGHTColumnIndex))
                dryCalSampleResult.samWEIGHT = reader.GetDecimal(samWEIGHTColumnIndex);

            int samSPIKEColumnIndex = reader.GetOrdinal("samSPIKE");
            if (!reader.IsDBNull(samSPIKEColumnIndex))
                dryCalSampleResult.samSPIKE = reader.GetDecimal(samSPIKEColumnIndex);

            int samCVColumnIndex = reader.GetOrdinal("samCV");
            if (!reader.IsDBNull(samCVColumnIndex))
                dryCalSampleResult.samCV = reader.GetDecimal(samCVColumnIndex);

            int samSPIKECVColumnIndex = reader.GetOrdinal("samSPIKECV");
            if (!reader.IsDBNull(samSPIKECVColumnIndex))
                dryCalSampleResult.samSPIKECV = reader.GetDecimal(samSPIKECVColumnIndex);

            int samStatusColumnIndex = reader.GetOrdinal("samStatus");
            if (!reader.IsDBNull(samStatusColumnIndex))
                dryCalSampleResult.samStatus = reader.GetString(samStatusColumnIndex);

            int samTypeColumnIndex = reader.GetOrdinal("samType");
            if (!reader.IsDBNull(samTypeColumnIndex))
                dryCalSampleResult.samType = reader.GetString(samTypeColumnIndex);

            // samCAL, samBOMB and samFactor are 32-bit integers, as they are in the update
            // command.
            int samCALColumnIndex = reader.GetOrdinal("samCAL");
            if (!reader.IsDBNull(samCALColumnIndex))
                dryCalSampleResult.samCAL = reader.GetInt32(samCALColumnIndex);

            int samBOMBColumnIndex = reader.GetOrdinal("samBOMB");
            if (!reader.IsDBNull(samBOMBColumnIndex))
                dryCalSampleResult.samBOMB = reader.GetInt32(samBOMBColumnIndex);

            int samFactorColumnIndex = reader.GetOrdinal("samFactor");
            if (!reader.IsDBNull(samFactorColumnIndex))
                dryCalSampleResult.samFactor = reader.GetInt32(samFactorColumnIndex);

            // IGN and UsedCal come back as booleans, and a NULL value is left unassigned.
            int iGNColumnIndex = reader.GetOrdinal("IGN");
            if (!reader.IsDBNull(iGNColumnIndex))
                dryCalSampleResult.IGN = reader.GetBoolean(iGNColumnIndex);

            int usedCalColumnIndex = reader.GetOrdinal("UsedCal");
            if (!reader.IsDBNull(usedCalColumnIndex))
                dryCalSampleResult.UsedCal = reader.GetBoolean(usedCalColumnIndex);

            int serverNameColumnIndex = reader.GetOrdinal("ServerName");
            if (!reader.IsDBNull(serverNameColumnIndex))
                dryCalSampleResult.ServerName = reader.GetString(serverNameColumnIndex);

            int instrumentIDColumnIndex = reader.GetOrdinal("InstrumentID");
            if (!reader.IsDBNull(instrumentIDColumnIndex))
                dryCalSampleResult.InstrumentID = reader.GetInt32(instrumentIDColumnIndex);

            int statusColumnIndex = reader.GetOrdinal("Status");
            if (!reader.IsDBNull(statusColumnIndex))
                dryCalSampleResult.Status = reader.GetInt32(statusColumnIndex);

            int errorMessageColumnIndex = reader.GetOrdinal("ErrorMessage");
            if (!reader.IsDBNull(errorMessageColumnIndex))
                dryCalSampleResult.ErrorMessage = reader.GetString(errorMessageColumnIndex);

            // ResultID uses GetInt64, the same width as the key column.
            int resultIDColumnIndex = reader.GetOrdinal("ResultID");
            if (!reader.IsDBNull(resultIDColumnIndex))
                dryCalSampleResult.ResultID = reader.GetInt64(resultIDColumnIndex);

            int flagsColumnIndex = reader.GetOrdinal("Flags");
            if (!reader.IsDBNull(flagsColumnIndex))
                dryCalSampleResult.Flags = reader.GetInt32(flagsColumnIndex);

            int locationIDColumnIndex = reader.GetOrdinal("LocationID");
            if (!reader.IsDBNull(locationIDColumnIndex))
                dryCalSampleResult.LocationID = reader.GetInt32(locationIDColumnIndex);

            int createdByColumnIndex = reader.GetOrdinal("CreatedBy");
            if (!reader.IsDBNull(createdByColumnIndex))
                dryCalSampleResult.CreatedBy = reader.GetString(createdByColumnIndex);

            // The two audit timestamps are read as DateTime, while the audit user columns beside
            // them are strings.
            int createdOnColumnIndex = reader.GetOrdinal("CreatedOn");
            if (!reader.IsDBNull(createdOnColumnIndex))
                dryCalSampleResult.CreatedOn = reader.GetDateTime(createdOnColumnIndex);

            int lastUpdatedByColumnIndex = reader.GetOrdinal("LastUpdatedBy");
            if (!reader.IsDBNull(lastUpdatedByColumnIndex))
                dryCalSampleResult.LastUpdatedBy = reader.GetString(lastUpdatedByColumnIndex);

            int lastUpdatedOnColumnIndex = reader.GetOrdinal("LastUpdatedOn");
            if (!reader.IsDBNull(lastUpdatedOnColumnIndex))
                dryCalSampleResult.LastUpdatedOn = reader.GetDateTime(lastUpdatedOnColumnIndex);

            // The populated entity goes back to the caller, which decides what to return for the
            // lookup.
            return dryCalSampleResult;
        }
    }
}
