/*
 * Turns one row of a data reader into a DryCalSampleResult for the list query that returns every
 * record. For each of the 28 columns it looks the column up by name, skips it when the value is
 * NULL, and otherwise reads it with the typed getter that matches the entity property. The
 * repository passes this factory to the base Find, which supplies the reader positioned on each
 * row in turn.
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
    /// The only member is Construct, and the object holds no state between rows.
    /// </summary>
    internal class GetAllFromDryCalSampleResultFactory : IDomainObjectFactory<DryCalSampleResult>
    {
        /// <summary>
        /// Reads only the row the reader is already on. Construct never calls Read, so advancing
        /// through the result set is left to the caller.
        /// </summary>
        public DryCalSampleResult Construct(IDataReader reader)
        {
            // A NULL column leaves its property at whatever value a new DryCalSampleResult holds,
            // rather than assigning anything.
            DryCalSampleResult dryCalSampleResult = new DryCalSampleResult();

            // GetOrdinal finds each column by name, so column order in the result set does not
            // matter. However, a result set missing any of these 28 names makes GetOrdinal throw.
            int dryCalSampleResultIDColumnIndex = reader.GetOrdinal("DryCalSampleResultID");
            if (!reader.IsDBNull(dryCalSampleResultIDColumnIndex))
                dryCalSampleResult.DryCalSampleResultID = reader.GetInt64(dryCalSampleResultIDColumnIndex);

            int externalSystemIDColumnIndex = reader.GetOrdinal("ExternalSystemID");
            if (!reader.IsDBNull(externalSystemIDColumnIndex))
                dryCalSampleResult.ExternalSystemID = reader.GetInt32(externalSystemIDColumnIndex);

            int samIDColumnIndex = reader.GetOrdinal("samID");
            if (!reader.IsDBNull(samIDColumnIndex))
                dryCalSampleResult.samID = reader.GetInt32(samIDColumnIndex);

            // The column is named "SamSample", capitalised like the property, unlike the other
            // sam-prefixed columns, which start with lowercase "sam".
            int samSampleColumnIndex = reader.GetOrdinal("SamSample");
            if (!reader.IsDBNull(samSampleColumnIndex))
                dryCalSampleResult.SamSample = reader.GetString(samSampleColumnIndex);

            // samDate and samTIME are read as plain text, matching the string parameters the
            // update factory sends.
            int samDateColumnIndex = reader.GetOrdinal("samDate");
            if (!reader.IsDBNull(samDateColumnIndex))
                dryCalSampleResult.samDate = reader.GetString(samDateColumnIndex);

            int samTIMEColumnIndex = reader.GetOrdinal("samTIME");
            if (!reader.IsDBNull(samTIMEColumnIndex))
                dryCalSampleResult.samTIME = reader.GetString(samTIMEColumnIndex);

            // The four measurement columns are read as decimals. A NULL one is skipped, not turned
            // into zero.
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

            int samCALColumnIndex = reader.GetOrdinal("samCAL");
            if (!reader.IsDBNull(samCALColumnIndex))
                dryCalSampleResult.samCAL = reader.GetInt32(samCALColumnIndex);

            int samBOMBColumnIndex = reader.GetOrdinal("samBOMB");
            if (!reader.IsDBNull(samBOMBColumnIndex))
                dryCalSampleResult.samBOMB = reader.GetInt32(samBOMBColumnIndex);

            int samFactorColumnIndex = reader.GetOrdinal("samFactor");
            if (!reader.IsDBNull(samFactorColumnIndex))
                dryCalSampleResult.samFactor = reader.GetInt32(samFactorColumnIndex);

            // IGN and UsedCal are read as booleans. A NULL value leaves the property at its
            // default rather than false being assigned by this code.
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

            // ResultID is read as 64-bit, like DryCalSampleResultID.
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

            // CreatedOn and LastUpdatedOn are read as DateTime, unlike the sample date and time
            // columns.
            int createdOnColumnIndex = reader.GetOrdinal("CreatedOn");
            if (!reader.IsDBNull(createdOnColumnIndex))
                dryCalSampleResult.CreatedOn = reader.GetDateTime(createdOnColumnIndex);

            int lastUpdatedByColumnIndex = reader.GetOrdinal("LastUpdatedBy");
            if (!reader.IsDBNull(lastUpdatedByColumnIndex))
                dryCalSampleResult.LastUpdatedBy = reader.GetString(lastUpdatedByColumnIndex);

            int lastUpdatedOnColumnIndex = reader.GetOrdinal("LastUpdatedOn");
            if (!reader.IsDBNull(lastUpdatedOnColumnIndex))
                dryCalSampleResult.LastUpdatedOn = reader.GetDateTime(lastUpdatedOnColumnIndex);

            // Returns a new entity for every call. No instance is shared between rows.
            return dryCalSampleResult;
        }
    }
}
