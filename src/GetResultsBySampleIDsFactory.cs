/*
 * Turns the row a data reader is currently on into a new Result entity. Construct reads 52
 * columns: the same ones GetResultByBatchIDFactory reads, plus OldResultID. Each column is looked
 * up by name and copied only when the row holds a non-null value. A result set shaped for the
 * batch factory therefore fails here at the OldResultID lookup, while rows that suit this factory
 * also suit the batch one, because extra columns are ignored.
 */
namespace BraveNor.LIMS.DAL.DataAccess
{
    using BraveNor.LIMS.DAL.BusinessEntities;
    using System;
    using System.Data;

    /// <summary>
    /// Has no fields, so one instance can be reused for every row.
    /// </summary>
    internal sealed class GetResultsBySampleIDsFactory : IDomainObjectFactory<Result>
    {
        /// <summary>
        /// Works on the row the reader already points at and never advances it, so the caller calls
        /// Read before each Construct. Each column goes through GetOrdinal, then IsDBNull, then the
        /// typed getter, which is never reached for a null value.
        /// </summary>
        public Result Construct(IDataReader reader)
        {
            // Properties whose columns are null are never assigned and keep whatever this new
            // Result was constructed with.
            var result = new Result();
            int ordinal;

            // A result set without RCOUNT, or without any column named below, makes GetOrdinal
            // throw, and no Result is returned.
            ordinal = reader.GetOrdinal("RCOUNT");
            if (!reader.IsDBNull(ordinal))
                result.RCount = reader.GetInt32(ordinal);

            // ResultID, JobID, SampleID, TestID and OldResultID use GetInt64, so they must be
            // 64-bit integers. The other ID columns use GetInt32.
            ordinal = reader.GetOrdinal("ResultID");
            if (!reader.IsDBNull(ordinal))
                result.ResultID = reader.GetInt64(ordinal);

            ordinal = reader.GetOrdinal("LocationID");
            if (!reader.IsDBNull(ordinal))
                result.LocationID = reader.GetInt32(ordinal);

            ordinal = reader.GetOrdinal("JobID");
            if (!reader.IsDBNull(ordinal))
                result.JobID = reader.GetInt64(ordinal);

            ordinal = reader.GetOrdinal("SampleID");
            if (!reader.IsDBNull(ordinal))
                result.SampleID = reader.GetInt64(ordinal);

            ordinal = reader.GetOrdinal("ElementID");
            if (!reader.IsDBNull(ordinal))
                result.ElementID = reader.GetInt32(ordinal);

            ordinal = reader.GetOrdinal("DigestCode");
            if (!reader.IsDBNull(ordinal))
                result.DigestCode = reader.GetString(ordinal);

            ordinal = reader.GetOrdinal("AnalysisCode");
            if (!reader.IsDBNull(ordinal))
                result.AnalysisCode = reader.GetString(ordinal);

            ordinal = reader.GetOrdinal("ElementSymbol");
            if (!reader.IsDBNull(ordinal))
                result.ElementSymbol = reader.GetString(ordinal);

            ordinal = reader.GetOrdinal("Entry");
            // Entry goes through GetDecimal, as do InstrumentRawData, CatchWeight and RepEntry.
            if (!reader.IsDBNull(ordinal))
                result.Entry = reader.GetDecimal(ordinal);

            ordinal = reader.GetOrdinal("OriginalUnitID");
            if (!reader.IsDBNull(ordinal))
                result.OriginalUnitID = reader.GetInt32(ordinal);

            ordinal = reader.GetOrdinal("ReportedUnitID");
            if (!reader.IsDBNull(ordinal))
                result.ReportedUnitID = reader.GetInt32(ordinal);

            ordinal = reader.GetOrdinal("FormatedEntry");
            if (!reader.IsDBNull(ordinal))
                result.FormatedEntry = reader.GetString(ordinal);

            ordinal = reader.GetOrdinal("EquationID");
            if (!reader.IsDBNull(ordinal))
                result.EquationID = reader.GetInt32(ordinal);

            ordinal = reader.GetOrdinal("ElementName");
            if (!reader.IsDBNull(ordinal))
                result.ElementName = reader.GetString(ordinal);

            ordinal = reader.GetOrdinal("ReportedName");
            if (!reader.IsDBNull(ordinal))
                result.ReportedName = reader.GetString(ordinal);

            ordinal = reader.GetOrdinal("Reportable");
            // Reportable, PrintWorkSheet and AllowNegatives are the boolean columns. A null value
            // skips GetBoolean, and the property is not assigned at all.
            if (!reader.IsDBNull(ordinal))
                result.Reportable = reader.GetBoolean(ordinal);

            ordinal = reader.GetOrdinal("DetectionLimit");
            // DetectionLimit, ResultIncrement and the MinDL and MaxDL pairs are read as strings
            // and copied as stored, with no numeric parsing.
            if (!reader.IsDBNull(ordinal))
                result.DetectionLimit = reader.GetString(ordinal);

            ordinal = reader.GetOrdinal("ResultIncrement");
            if (!reader.IsDBNull(ordinal))
                result.ResultIncrement = reader.GetString(ordinal);

            ordinal = reader.GetOrdinal("SignificantFigure");
            if (!reader.IsDBNull(ordinal))
                result.SignificantFigure = reader.GetInt32(ordinal);

            ordinal = reader.GetOrdinal("PrintWorkSheet");
            if (!reader.IsDBNull(ordinal))
                result.PrintWorkSheet = reader.GetBoolean(ordinal);

            ordinal = reader.GetOrdinal("WeightColumn");
            if (!reader.IsDBNull(ordinal))
                result.WeightColumn = reader.GetString(ordinal);

            ordinal = reader.GetOrdinal("AllowNegatives");
            if (!reader.IsDBNull(ordinal))
                result.AllowNegatives = reader.GetBoolean(ordinal);

            ordinal = reader.GetOrdinal("ReportOrder");
            if (!reader.IsDBNull(ordinal))
                result.ReportOrder = reader.GetInt32(ordinal);

            ordinal = reader.GetOrdinal("Flags");
            if (!reader.IsDBNull(ordinal))
                result.Flags = reader.GetInt32(ordinal);

            ordinal = reader.GetOrdinal("AppliedEquation");
            if (!reader.IsDBNull(ordinal))
                result.AppliedEquation = reader.GetString(ordinal);

            ordinal = reader.GetOrdinal("StatusID");
            if (!reader.IsDBNull(ordinal))
                result.StatusID = reader.GetInt32(ordinal);

            ordinal = reader.GetOrdinal("LastUpdatedOn");
            // LastUpdatedOn and CreatedOn are the two columns read with GetDateTime.
            if (!reader.IsDBNull(ordinal))
                result.LastUpdatedOn = reader.GetDateTime(ordinal);

            ordinal = reader.GetOrdinal("LastUpdatedBy");
            if (!reader.IsDBNull(ordinal))
                result.LastUpdatedBy = reader.GetString(ordinal);

            ordinal = reader.GetOrdinal("CreatedOn");
            if (!reader.IsDBNull(ordinal))
                result.CreatedOn = reader.GetDateTime(ordinal);

            ordinal = reader.GetOrdinal("CreatedBy");
            if (!reader.IsDBNull(ordinal))
                result.CreatedBy = reader.GetString(ordinal);

            ordinal = reader.GetOrdinal("OldResultID");
            // OldResultID is the one column here that GetResultByBatchIDFactory does not read.
            // Example: a row with OldResultID = 4711 sets result.OldResultID to 4711, while NULL
            // leaves it unassigned.
            if (!reader.IsDBNull(ordinal))
                result.OldResultID = reader.GetInt64(ordinal);

            ordinal = reader.GetOrdinal("StandardID");
            if (!reader.IsDBNull(ordinal))
                result.StandardID = reader.GetInt32(ordinal);

            ordinal = reader.GetOrdinal("InstrumentRawData");
            if (!reader.IsDBNull(ordinal))
                result.InstrumentRawData = reader.GetDecimal(ordinal);

            ordinal = reader.GetOrdinal("InstrumentRawDataUnit");
            if (!reader.IsDBNull(ordinal))
                result.InstrumentRawDataUnit = reader.GetString(ordinal);

            ordinal = reader.GetOrdinal("TestID");
            if (!reader.IsDBNull(ordinal))
                result.TestID = reader.GetInt64(ordinal);

            ordinal = reader.GetOrdinal("CatchWeight");
            if (!reader.IsDBNull(ordinal))
                result.CatchWeight = reader.GetDecimal(ordinal);

            ordinal = reader.GetOrdinal("RepDetectionLimit");
            // The Rep-prefixed columns fill their own properties beside the unprefixed ones, such
            // as RepDetectionLimit next to DetectionLimit.
            if (!reader.IsDBNull(ordinal))
                result.RepDetectionLimit = reader.GetString(ordinal);

            ordinal = reader.GetOrdinal("RepResultIncrement");
            if (!reader.IsDBNull(ordinal))
                result.RepResultIncrement = reader.GetString(ordinal);

            ordinal = reader.GetOrdinal("RepSignificantFigure");
            if (!reader.IsDBNull(ordinal))
                result.RepSignificantFigure = reader.GetInt32(ordinal);

            ordinal = reader.GetOrdinal("RepUnitID");
            if (!reader.IsDBNull(ordinal))
                result.RepUnitID = reader.GetInt32(ordinal);

            ordinal = reader.GetOrdinal("RepReportedName");
            if (!reader.IsDBNull(ordinal))
                result.RepReportedName = reader.GetString(ordinal);

            ordinal = reader.GetOrdinal("RepEntry");
            if (!reader.IsDBNull(ordinal))
                result.RepEntry = reader.GetDecimal(ordinal);

            ordinal = reader.GetOrdinal("RepFormatedEntry");
            if (!reader.IsDBNull(ordinal))
                result.RepFormatedEntry = reader.GetString(ordinal);

            ordinal = reader.GetOrdinal("DisplayFormat");
            if (!reader.IsDBNull(ordinal))
                result.DisplayFormat = reader.GetString(ordinal);

            ordinal = reader.GetOrdinal("ReportedFormat");
            if (!reader.IsDBNull(ordinal))
                result.ReportedFormat = reader.GetString(ordinal);

            ordinal = reader.GetOrdinal("EquationText");
            if (!reader.IsDBNull(ordinal))
                result.EquationText = reader.GetString(ordinal);

            ordinal = reader.GetOrdinal("MinDL");
            if (!reader.IsDBNull(ordinal))
                result.MinDL = reader.GetString(ordinal);

            ordinal = reader.GetOrdinal("MinDLDisplay");
            if (!reader.IsDBNull(ordinal))
                result.MinDLDisplay = reader.GetString(ordinal);

            ordinal = reader.GetOrdinal("MaxDL");
            if (!reader.IsDBNull(ordinal))
                result.MaxDL = reader.GetString(ordinal);

            ordinal = reader.GetOrdinal("MaxDLDisplay");
            if (!reader.IsDBNull(ordinal))
                result.MaxDLDisplay = reader.GetString(ordinal);

            ordinal = reader.GetOrdinal("WorksheetOrder");
            // WorksheetOrder alone uses GetInt16, so its column width and this getter must change
            // together.
            if (!reader.IsDBNull(ordinal))
                result.WorksheetOrder = reader.GetInt16(ordinal);

            // A new Result comes back on every call, never null.
            return result;
        }
    }
}
