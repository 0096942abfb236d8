/*
 * Turns the current row of a data reader into one DryCalSampleResult. It works like
 * GetDryCalSampleResultSearchFactory: each column is found by name and copied only when not
 * DBNull, so null columns leave defaults in place. It reads the same columns minus RCount,
 * ElementSymbol and InstrumentName, so the result set need not return those, but every column
 * named here must be present or GetOrdinal throws. The caller positions the reader on each row
 * before calling.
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
    internal class ProcessManyDryCalSampleResultsXMLFactory : IDomainObjectFactory<DryCalSampleResult>
    {
        #region IDomainObjectFactory<List> Members

        /// <summary>
        /// Constructs the DryCalSampleResult from the
        /// already set-up IDataReader.
        /// </summary>
        /// <param name="reader">The data reader - presumed to be set up
        /// and contain the correct data.</param>
        /// <returns>A partially-populated DryCalSampleResult.</returns>
        public DryCalSampleResult Construct(IDataReader reader)
        {
            // A new object per call keeps values from one row out of the next.
            DryCalSampleResult domainObject = new DryCalSampleResult();

            // The first column read here is DryCalSampleResultID, a 64-bit integer; RCount, which
            // the search factory reads first, is not expected in this result set.
            int DryCalSampleResultIDCol = reader.GetOrdinal("DryCalSampleResultID");
            if (!reader.IsDBNull(DryCalSampleResultIDCol))
            {
                domainObject.DryCalSampleResultID = reader.GetInt64(DryCalSampleResultIDCol);
            }

            // ExternalSystemID must be a 32-bit integer column; reading a 64-bit one with GetInt32
            // throws InvalidCastException.
            int ExternalSystemIDCol = reader.GetOrdinal("ExternalSystemID");
            if (!reader.IsDBNull(ExternalSystemIDCol))
            {
                domainObject.ExternalSystemID = reader.GetInt32(ExternalSystemIDCol);
            }

            // samID is a separate 32-bit column from the 64-bit DryCalSampleResultID read above.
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

            // samDate and samTIME stay as the strings the reader returns; no date parsing happens
            // here.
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

            // GetDecimal does not convert, so samWEIGHT, samSPIKE, samCV and samSPIKECV must
            // arrive as decimal-typed columns or the read throws InvalidCastException.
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

            // samStatus is text while Status further down is a 32-bit integer; they are distinct
            // columns.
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

            // IGN and UsedCal require boolean-compatible columns for GetBoolean.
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

            // ServerName and InstrumentID use the same null check; a DBNull in either leaves that
            // property untouched.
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

            // ResultID is read as a 64-bit integer, so a 32-bit column would throw
            // InvalidCastException here.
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

            // CreatedOn and LastUpdatedOn use GetDateTime, so unlike samDate they must be real
            // date-time columns.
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


            // Returned even when every column was null; only columns present with values change
            // the defaults.
            return domainObject;
        }

        #endregion
    }
}
