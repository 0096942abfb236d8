/*
 * Turns the row a data reader is currently on into a new Result entity. Construct reads 51
 * columns, looking each one up by name and copying it into the matching Result property only when
 * the row holds a non-null value there. Because lookups go by name, the column order of the result
 * set does not matter, but every name must be present and hold the type its getter expects.
 * GetResultsBySampleIDsFactory reads these same columns into the same properties, plus
 * OldResultID.
 */
namespace BraveNor.LIMS.DAL.DataAccess
{
    using BraveNor.LIMS.DAL.BusinessEntities;
    using System;
    using System.Data;

    /// <summary>
    /// Holds no fields and keeps no state between calls, so one instance can build every row of a
    /// result set.
    /// </summary>
    internal sealed class GetResultByBatchIDFactory : IDomainObjectFactory<Result>
    {
        /// <summary>
        /// Reads only the current row and never calls Read, so the caller must advance the reader
        /// before each call. Each column goes through the same three steps: look up its ordinal by
        /// name, test it for database null, and only then call the typed getter, so a getter is
        /// never reached for a null value.
        /// </summary>
        public Result Construct(IDataReader reader)
        {
            // Any property whose column is null is never assigned and keeps the value this new
            // Result was constructed with.
            var result = new Result();
            // Reused for every column; it only holds the position looked up just before it is
            // read.
            int ordinal;

            // A result set missing RCOUNT, or any column named below, makes GetOrdinal throw, and
            // no Result is returned. Extra columns are ignored.
            ordinal = reader.GetOrdinal("RCOUNT");
            // Example: with RCOUNT = NULL, IsDBNull is true, GetInt32 is skipped and RCount stays
            // unassigned; with RCOUNT = 7, RCount becomes 7.
            if (!reader.IsDBNull(ordinal))
                result.RCount = reader.GetInt32(ordinal);

            ordinal = reader.GetOrdinal("AllowNegatives");
            if (!reader.IsDBNull(ordinal))
                result.AllowNegatives = reader.GetBoolean(ordinal);

            ordinal = reader.GetOrdinal("AnalysisCode");
            if (!reader.IsDBNull(ordinal))
                result.AnalysisCode = reader.GetString(ordinal);

            ordinal = reader.GetOrdinal("AppliedEquation");
            if (!reader.IsDBNull(ordinal))
                result.AppliedEquation = reader.GetString(ordinal);

            ordinal = reader.GetOrdinal("CreatedBy");
            if (!reader.IsDBNull(ordinal))
                result.CreatedBy = reader.GetString(ordinal);

            ordinal = reader.GetOrdinal("CreatedOn");
            // CreatedOn and LastUpdatedOn are read with GetDateTime. AllowNegatives,
            // PrintWorkSheet and Reportable are read with GetBoolean.
            if (!reader.IsDBNull(ordinal))
                result.CreatedOn = reader.GetDateTime(ordinal);

            ordinal = reader.GetOrdinal("DetectionLimit");
            // DetectionLimit is read as text, like ResultIncrement, MinDL, MaxDL and their Rep and
            // Display variants, so these values reach Result as stored strings with no numeric
            // parsing here.
            if (!reader.IsDBNull(ordinal))
                result.DetectionLimit = reader.GetString(ordinal);

            ordinal = reader.GetOrdinal("DigestCode");
            if (!reader.IsDBNull(ordinal))
                result.DigestCode = reader.GetString(ordinal);

            ordinal = reader.GetOrdinal("ElementID");
            if (!reader.IsDBNull(ordinal))
                result.ElementID = reader.GetInt32(ordinal);

            ordinal = reader.GetOrdinal("ElementName");
            if (!reader.IsDBNull(ordinal))
                result.ElementName = reader.GetString(ordinal);

            ordinal = reader.GetOrdinal("ElementSymbol");
            if (!reader.IsDBNull(ordinal))
                result.ElementSymbol = reader.GetString(ordinal);

            ordinal = reader.GetOrdinal("Entry");
            // Entry is one of four columns read with GetDecimal, together with InstrumentRawData,
            // CatchWeight and RepEntry.
            if (!reader.IsDBNull(ordinal))
                result.Entry = reader.GetDecimal(ordinal);

            ordinal = reader.GetOrdinal("EquationID");
            if (!reader.IsDBNull(ordinal))
                result.EquationID = reader.GetInt32(ordinal);

            ordinal = reader.GetOrdinal("Flags");
            if (!reader.IsDBNull(ordinal))
                result.Flags = reader.GetInt32(ordinal);

            ordinal = reader.GetOrdinal("FormatedEntry");
            if (!reader.IsDBNull(ordinal))
                result.FormatedEntry = reader.GetString(ordinal);

            ordinal = reader.GetOrdinal("JobID");
            // JobID, ResultID, SampleID and TestID use GetInt64. ElementID, LocationID and the
            // unit, status, equation and standard IDs use GetInt32. Each getter fixes the integer
            // width its column must have.
            if (!reader.IsDBNull(ordinal))
                result.JobID = reader.GetInt64(ordinal);

            ordinal = reader.GetOrdinal("LastUpdatedBy");
            if (!reader.IsDBNull(ordinal))
                result.LastUpdatedBy = reader.GetString(ordinal);

            ordinal = reader.GetOrdinal("LastUpdatedOn");
            if (!reader.IsDBNull(ordinal))
                result.LastUpdatedOn = reader.GetDateTime(ordinal);

            ordinal = reader.GetOrdinal("LocationID");
            if (!reader.IsDBNull(ordinal))
                result.LocationID = reader.GetInt32(ordinal);

            ordinal = reader.GetOrdinal("OriginalUnitID");
            if (!reader.IsDBNull(ordinal))
                result.OriginalUnitID = reader.GetInt32(ordinal);

            ordinal = reader.GetOrdinal("PrintWorkSheet");
            if (!reader.IsDBNull(ordinal))
                result.PrintWorkSheet = reader.GetBoolean(ordinal);

            ordinal = reader.GetOrdinal("Reportable");
            if (!reader.IsDBNull(ordinal))
                result.Reportable = reader.GetBoolean(ordinal);

            ordinal = reader.GetOrdinal("ReportedName");
            if (!reader.IsDBNull(ordinal))
                result.ReportedName = reader.GetString(ordinal);

            ordinal = reader.GetOrdinal("ReportedUnitID");
            if (!reader.IsDBNull(ordinal))
                result.ReportedUnitID = reader.GetInt32(ordinal);

            ordinal = reader.GetOrdinal("ReportOrder");
            if (!reader.IsDBNull(ordinal))
                result.ReportOrder = reader.GetInt32(ordinal);

            ordinal = reader.GetOrdinal("ResultID");
            if (!reader.IsDBNull(ordinal))
                result.ResultID = reader.GetInt64(ordinal);

            ordinal = reader.GetOrdinal("ResultIncrement");
            if (!reader.IsDBNull(ordinal))
                result.ResultIncrement = reader.GetString(ordinal);

            ordinal = reader.GetOrdinal("SampleID");
            if (!reader.IsDBNull(ordinal))
                result.SampleID = reader.GetInt64(ordinal);

            ordinal = reader.GetOrdinal("SignificantFigure");
            if (!reader.IsDBNull(ordinal))
                result.SignificantFigure = reader.GetInt32(ordinal);

            ordinal = reader.GetOrdinal("StatusID");
            if (!reader.IsDBNull(ordinal))
                result.StatusID = reader.GetInt32(ordinal);

            ordinal = reader.GetOrdinal("WeightColumn");
            if (!reader.IsDBNull(ordinal))
                result.WeightColumn = reader.GetString(ordinal);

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
            // The Rep-prefixed columns fill their own properties alongside the unprefixed ones,
            // for example RepEntry next to Entry, so one Result carries both sets of values.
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
            // WorksheetOrder is the only column read with GetInt16, so its column width and this
            // getter have to change together.
            if (!reader.IsDBNull(ordinal))
                result.WorksheetOrder = reader.GetInt16(ordinal);

            // Every call returns a new Result, never null, even when every column was null.
            return result;
        }
    }
}
