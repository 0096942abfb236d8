/*
 * Turns the current row of a data reader into one DryCalSampleResult. Every column is looked up by
 * name and copied to the property of the same name only when it is not DBNull, so null columns
 * leave the new object's default values in place. The caller owns the reader and must already have
 * moved it onto a row; this method never advances it, so it is called once per row. Compared with
 * ProcessManyDryCalSampleResultsXMLFactory it also reads RCount, ElementSymbol and InstrumentName,
 * so the result set must include those three columns.
 */
using System;
using System.Data;
using BraveNor.LIMS.DAL.BusinessEntities;

namespace BraveNor.LIMS.DAL.DataAccess
{
    /// <summary>
    /// Factory responsible for handling the construction of a DryCalSampleResult business entity from
    /// an IDataReader.
    /// </summary>
    internal class GetDryCalSampleResultSearchFactory : IDomainObjectFactory<DryCalSampleResult>
    {
        #region IDomainObjectFactory<List> Members

        /// <summary>
        /// Constructs the DryCalSampleResult from the
        /// already set-up IDataReader.
        /// </summary>
        /// <param name="reader">The data reader - presumed to be set up
        /// and contain the correct data..</param>
        /// <returns>A partially-populated DryCalSampleResult.</returns>
        public DryCalSampleResult Construct(IDataReader reader)
        {
            // Starts from a fresh object so that no values carry over between rows.
            DryCalSampleResult domainObject = new DryCalSampleResult();

            // GetOrdinal looks the column up by name, so column order in the result set does not
            // matter, but a missing column makes it throw rather than being skipped.
            int RCountCol = reader.GetOrdinal("RCount");
            if (!reader.IsDBNull(RCountCol))
            {
                domainObject.RCount = reader.GetInt32(RCountCol);
            }

            // Typed getters do not convert between types, so DryCalSampleResultID must come back
            // as a 64-bit integer and ExternalSystemID below as a 32-bit one, or the read throws
            // InvalidCastException.
            int DryCalSampleResultIDCol = reader.GetOrdinal("DryCalSampleResultID");
            if (!reader.IsDBNull(DryCalSampleResultIDCol))
            {
                domainObject.DryCalSampleResultID = reader.GetInt64(DryCalSampleResultIDCol);
            }

            int ExternalSystemIDCol = reader.GetOrdinal("ExternalSystemID");
            if (!reader.IsDBNull(ExternalSystemIDCol))
            {
                domainObject.ExternalSystemID = reader.GetInt32(ExternalSystemIDCol);
            }

            // samID is read as a 32-bit integer and is a separate column from the 64-bit
            // DryCalSampleResultID.
            int samIDCol = reader.GetOrdinal("samID");
            if (!reader.IsDBNull(samIDCol))
            {
                domainObject.samID = reader.GetInt32(samIDCol);
            }

            int SamSampleCol = reader.GetOrdinal("SamSample");
            if (!reader.IsDBNull(SamSampleCol))
            {
                domainObject.SamSample = reader.GetString(SamSampleCol);
            }

            // samDate and samTIME are read as text and stored without parsing, so any date or time
            // format is passed through as returned.
            int samDateCol = reader.GetOrdinal("samDate");
            if (!reader.IsDBNull(samDateCol))
            {
                domainObject.samDate = reader.GetString(samDateCol);
            }

            int samTIMECol = reader.GetOrdinal("samTIME");
            if (!reader.IsDBNull(samTIMECol))
            {
                domainObject.samTIME = reader.GetString(samTIMECol);
            }

            // The four columns samWEIGHT, samSPIKE, samCV and samSPIKECV are read with GetDecimal,
            // so they must be decimal-typed in the result set.
            int samWEIGHTCol = reader.GetOrdinal("samWEIGHT");
            if (!reader.IsDBNull(samWEIGHTCol))
            {
                domainObject.samWEIGHT = reader.GetDecimal(samWEIGHTCol);
            }

            int samSPIKECol = reader.GetOrdinal("samSPIKE");
            if (!reader.IsDBNull(samSPIKECol))
            {
                domainObject.samSPIKE = reader.GetDecimal(samSPIKECol);
            }

            int samCVCol = reader.GetOrdinal("samCV");
            if (!reader.IsDBNull(samCVCol))
            {
                domainObject.samCV = reader.GetDecimal(samCVCol);
            }

            int samSPIKECVCol = reader.GetOrdinal("samSPIKECV");
            if (!reader.IsDBNull(samSPIKECVCol))
            {
                domainObject.samSPIKECV = reader.GetDecimal(samSPIKECVCol);
            }

            int samStatusCol = reader.GetOrdinal("samStatus");
            if (!reader.IsDBNull(samStatusCol))
            {
                domainObject.samStatus = reader.GetString(samStatusCol);
            }

            int samTypeCol = reader.GetOrdinal("samType");
            if (!reader.IsDBNull(samTypeCol))
            {
                domainObject.samType = reader.GetString(samTypeCol);
            }

            int samCALCol = reader.GetOrdinal("samCAL");
            if (!reader.IsDBNull(samCALCol))
            {
                domainObject.samCAL = reader.GetInt32(samCALCol);
            }

            int samBOMBCol = reader.GetOrdinal("samBOMB");
            if (!reader.IsDBNull(samBOMBCol))
            {
                domainObject.samBOMB = reader.GetInt32(samBOMBCol);
            }

            int samFactorCol = reader.GetOrdinal("samFactor");
            if (!reader.IsDBNull(samFactorCol))
            {
                domainObject.samFactor = reader.GetInt32(samFactorCol);
            }

            // IGN and UsedCal must be bit or boolean columns for GetBoolean to succeed.
            int IGNCol = reader.GetOrdinal("IGN");
            if (!reader.IsDBNull(IGNCol))
            {
                domainObject.IGN = reader.GetBoolean(IGNCol);
            }

            int UsedCalCol = reader.GetOrdinal("UsedCal");
            if (!reader.IsDBNull(UsedCalCol))
            {
                domainObject.UsedCal = reader.GetBoolean(UsedCalCol);
            }

            int ServerNameCol = reader.GetOrdinal("ServerName");
            if (!reader.IsDBNull(ServerNameCol))
            {
                domainObject.ServerName = reader.GetString(ServerNameCol);
            }

            int InstrumentIDCol = reader.GetOrdinal("InstrumentID");
            if (!reader.IsDBNull(InstrumentIDCol))
            {
                domainObject.InstrumentID = reader.GetInt32(InstrumentIDCol);
            }

            // Status is a 32-bit integer column, while samStatus above is read as a string; the
            // two are separate columns.
            int StatusCol = reader.GetOrdinal("Status");
            if (!reader.IsDBNull(StatusCol))
            {
                domainObject.Status = reader.GetInt32(StatusCol);
            }

            int ErrorMessageCol = reader.GetOrdinal("ErrorMessage");
            if (!reader.IsDBNull(ErrorMessageCol))
            {
                domainObject.ErrorMessage = reader.GetString(ErrorMessageCol);
            }

            // ResultID is 64-bit like DryCalSampleResultID; reading it with GetInt32 instead would
            // throw.
            int ResultIDCol = reader.GetOrdinal("ResultID");
            if (!reader.IsDBNull(ResultIDCol))
            {
                domainObject.ResultID = reader.GetInt64(ResultIDCol);
            }

            int FlagsCol = reader.GetOrdinal("Flags");
            if (!reader.IsDBNull(FlagsCol))
            {
                domainObject.Flags = reader.GetInt32(FlagsCol);
            }

            int LocationIDCol = reader.GetOrdinal("LocationID");
            if (!reader.IsDBNull(LocationIDCol))
            {
                domainObject.LocationID = reader.GetInt32(LocationIDCol);
            }

            int CreatedByCol = reader.GetOrdinal("CreatedBy");
            if (!reader.IsDBNull(CreatedByCol))
            {
                domainObject.CreatedBy = reader.GetString(CreatedByCol);
            }

            // CreatedOn and LastUpdatedOn are read with GetDateTime, unlike samDate, so these two
            // must be real date-time columns.
            int CreatedOnCol = reader.GetOrdinal("CreatedOn");
            if (!reader.IsDBNull(CreatedOnCol))
            {
                domainObject.CreatedOn = reader.GetDateTime(CreatedOnCol);
            }

            int LastUpdatedByCol = reader.GetOrdinal("LastUpdatedBy");
            if (!reader.IsDBNull(LastUpdatedByCol))
            {
                domainObject.LastUpdatedBy = reader.GetString(LastUpdatedByCol);
            }

            int LastUpdatedOnCol = reader.GetOrdinal("LastUpdatedOn");
            if (!reader.IsDBNull(LastUpdatedOnCol))
            {
                domainObject.LastUpdatedOn = reader.GetDateTime(LastUpdatedOnCol);
            }

            // ElementSymbol and InstrumentName are read only by this factory, not by
            // ProcessManyDryCalSampleResultsXMLFactory.
            int ElementSymbolCol = reader.GetOrdinal("ElementSymbol");
            if (!reader.IsDBNull(ElementSymbolCol))
            {
                domainObject.ElementSymbol = reader.GetString(ElementSymbolCol);
            }

            int InstrumentNameCol = reader.GetOrdinal("InstrumentName");
            if (!reader.IsDBNull(InstrumentNameCol))
            {
                domainObject.InstrumentName = reader.GetString(InstrumentNameCol);
            }


            // The object is returned even if every column was null, in which case all properties
            // keep their defaults.
            return domainObject;
        }

        #endregion
    }
}
