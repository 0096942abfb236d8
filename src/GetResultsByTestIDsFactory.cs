/*
 * Copies the reader's current row into a new Result, one column at a time. Each column is looked
 * up by name, so if the result set lacks any listed column, GetOrdinal throws and no Result is
 * returned. DBNull values are skipped, so that property keeps the value the new Result started
 * with. The typed getters do no conversion, so each column's stored type must match its getter.
 * Construct never calls Read, so the caller must position the reader on a row first.
 */
using System;
using System.Data;
using BraveNor.LIMS.DAL.BusinessEntities;

namespace Bravenor.LIMS.DAL.DataAccess
{
    #region Using Directives

    using System;
    using System.Data;
    using BraveNor.LIMS.DAL.BusinessEntities;
    using BraveNor.LIMS.DAL.DataAccess;
    #endregion //Using Directives

    /// <summary> 
    /// Results Business Object Factory.
    /// </summary>
    internal sealed class GetResultsByTestIDsFactory : IDomainObjectFactory<Result>
    {
        /// <summary> 
        /// Constructs the Result object from the given reader.
        /// </summary>
        public Result Construct(IDataReader reader)
        {
            // The object is created first so that any skipped DBNull column falls back to the
            // object's initial value, not to a value from an earlier row.
            var result = new Result();
            // One variable serves every lookup. Each block sets it before testing for DBNull, so
            // the blocks do not depend on each other's order.
            int ordinal;
            // RCOUNT is read with GetInt32, so it must come back as a 32-bit integer, not as a
            // 64-bit count.
            ordinal = reader.GetOrdinal("RCOUNT");
            if (!reader.IsDBNull(ordinal))
            {
                result.RCount = reader.GetInt32(ordinal);
            }

            // ResultID, JobID, SampleID, OldResultID and TestID are read with GetInt64, while
            // LocationID, ElementID and the unit IDs use GetInt32. Each column's width must match
            // the getter chosen for it.
            ordinal = reader.GetOrdinal("ResultID");
            if (!reader.IsDBNull(ordinal))
            {
                result.ResultID = reader.GetInt64(ordinal);
            }

            ordinal = reader.GetOrdinal("LocationID");
            if (!reader.IsDBNull(ordinal))
            {
                result.LocationID = reader.GetInt32(ordinal);
            }

            ordinal = reader.GetOrdinal("JobID");
            if (!reader.IsDBNull(ordinal))
            {
                result.JobID = reader.GetInt64(ordinal);
            }

            ordinal = reader.GetOrdinal("SampleID");
            if (!reader.IsDBNull(ordinal))
            {
                result.SampleID = reader.GetInt64(ordinal);
            }

            ordinal = reader.GetOrdinal("ElementID");
            if (!reader.IsDBNull(ordinal))
            {
                result.ElementID = reader.GetInt32(ordinal);
            }

            ordinal = reader.GetOrdinal("DigestCode");
            if (!reader.IsDBNull(ordinal))
            {
                result.DigestCode = reader.GetString(ordinal);
            }

            ordinal = reader.GetOrdinal("AnalysisCode");
            if (!reader.IsDBNull(ordinal))
            {
                result.AnalysisCode = reader.GetString(ordinal);
            }

            ordinal = reader.GetOrdinal("ElementSymbol");
            if (!reader.IsDBNull(ordinal))
            {
                result.ElementSymbol = reader.GetString(ordinal);
            }

            // Entry is read as a decimal, while FormatedEntry is read on its own as text. The two
            // are stored independently, and nothing here keeps them consistent.
            ordinal = reader.GetOrdinal("Entry");
            if (!reader.IsDBNull(ordinal))
            {
                result.Entry = reader.GetDecimal(ordinal);
            }

            ordinal = reader.GetOrdinal("OriginalUnitID");
            if (!reader.IsDBNull(ordinal))
            {
                result.OriginalUnitID = reader.GetInt32(ordinal);
            }

            ordinal = reader.GetOrdinal("ReportedUnitID");
            if (!reader.IsDBNull(ordinal))
            {
                result.ReportedUnitID = reader.GetInt32(ordinal);
            }

            ordinal = reader.GetOrdinal("FormatedEntry");
            if (!reader.IsDBNull(ordinal))
            {
                result.FormatedEntry = reader.GetString(ordinal);
            }

            ordinal = reader.GetOrdinal("EquationID");
            if (!reader.IsDBNull(ordinal))
            {
                result.EquationID = reader.GetInt32(ordinal);
            }

            ordinal = reader.GetOrdinal("ElementName");
            if (!reader.IsDBNull(ordinal))
            {
                result.ElementName = reader.GetString(ordinal);
            }

            ordinal = reader.GetOrdinal("ReportedName");
            if (!reader.IsDBNull(ordinal))
            {
                result.ReportedName = reader.GetString(ordinal);
            }

            // Reportable, PrintWorkSheet and AllowNegatives use GetBoolean, so these columns must
            // come back as booleans rather than as numbers or text.
            ordinal = reader.GetOrdinal("Reportable");
            if (!reader.IsDBNull(ordinal))
            {
                result.Reportable = reader.GetBoolean(ordinal);
            }

            // DetectionLimit and ResultIncrement are kept as strings, not numbers, so any numeric
            // handling of them happens outside this factory.
            ordinal = reader.GetOrdinal("DetectionLimit");
            if (!reader.IsDBNull(ordinal))
            {
                result.DetectionLimit = reader.GetString(ordinal);
            }

            ordinal = reader.GetOrdinal("ResultIncrement");
            if (!reader.IsDBNull(ordinal))
            {
                result.ResultIncrement = reader.GetString(ordinal);
            }

            // SignificantFigure is copied as a stored Int32, and nothing here checks its range.
            ordinal = reader.GetOrdinal("SignificantFigure");
            if (!reader.IsDBNull(ordinal))
            {
                result.SignificantFigure = reader.GetInt32(ordinal);
            }

            ordinal = reader.GetOrdinal("PrintWorkSheet");
            if (!reader.IsDBNull(ordinal))
            {
                result.PrintWorkSheet = reader.GetBoolean(ordinal);
            }

            ordinal = reader.GetOrdinal("WeightColumn");
            if (!reader.IsDBNull(ordinal))
            {
                result.WeightColumn = reader.GetString(ordinal);
            }

            ordinal = reader.GetOrdinal("AllowNegatives");
            if (!reader.IsDBNull(ordinal))
            {
                result.AllowNegatives = reader.GetBoolean(ordinal);
            }

            ordinal = reader.GetOrdinal("ReportOrder");
            if (!reader.IsDBNull(ordinal))
            {
                result.ReportOrder = reader.GetInt32(ordinal);
            }

            // Flags is read as a 32-bit integer here, whereas the suite inclusion and exclusion
            // factory reads its own Flags column with GetInt64.
            ordinal = reader.GetOrdinal("Flags");
            if (!reader.IsDBNull(ordinal))
            {
                result.Flags = reader.GetInt32(ordinal);
            }

            ordinal = reader.GetOrdinal("AppliedEquation");
            if (!reader.IsDBNull(ordinal))
            {
                result.AppliedEquation = reader.GetString(ordinal);
            }

            ordinal = reader.GetOrdinal("StatusID");
            if (!reader.IsDBNull(ordinal))
            {
                result.StatusID = reader.GetInt32(ordinal);
            }

            // LastUpdatedOn and CreatedOn go through GetDateTime, so these columns must hold
            // date-time values, not dates stored as text.
            ordinal = reader.GetOrdinal("LastUpdatedOn");
            if (!reader.IsDBNull(ordinal))
            {
                result.LastUpdatedOn = reader.GetDateTime(ordinal);
            }

            ordinal = reader.GetOrdinal("LastUpdatedBy");
            if (!reader.IsDBNull(ordinal))
            {
                result.LastUpdatedBy = reader.GetString(ordinal);
            }

            ordinal = reader.GetOrdinal("CreatedOn");
            if (!reader.IsDBNull(ordinal))
            {
                result.CreatedOn = reader.GetDateTime(ordinal);
            }

            ordinal = reader.GetOrdinal("CreatedBy");
            if (!reader.IsDBNull(ordinal))
            {
                result.CreatedBy = reader.GetString(ordinal);
            }

            ordinal = reader.GetOrdinal("OldResultID");
            if (!reader.IsDBNull(ordinal))
            {
                result.OldResultID = reader.GetInt64(ordinal);
            }

            ordinal = reader.GetOrdinal("StandardID");
            if (!reader.IsDBNull(ordinal))
            {
                result.StandardID = reader.GetInt32(ordinal);
            }

            // InstrumentRawData is a decimal, and its unit arrives separately as text in
            // InstrumentRawDataUnit, unlike the Int32 unit IDs read earlier.
            ordinal = reader.GetOrdinal("InstrumentRawData");
            if (!reader.IsDBNull(ordinal))
            {
                result.InstrumentRawData = reader.GetDecimal(ordinal);
            }

            ordinal = reader.GetOrdinal("InstrumentRawDataUnit");
            if (!reader.IsDBNull(ordinal))
            {
                result.InstrumentRawDataUnit = reader.GetString(ordinal);
            }

            ordinal = reader.GetOrdinal("TestID");
            if (!reader.IsDBNull(ordinal))
            {
                result.TestID = reader.GetInt64(ordinal);
            }

            ordinal = reader.GetOrdinal("CatchWeight");
            if (!reader.IsDBNull(ordinal))
            {
                result.CatchWeight = reader.GetDecimal(ordinal);
            }

            // The Rep-prefixed columns from here to RepFormatedEntry use the same getter types as
            // their unprefixed counterparts: strings for limits and increments, Int32 for figures
            // and units, decimal for the entry and string for the formatted entry. They fill
            // separate properties.
            ordinal = reader.GetOrdinal("RepDetectionLimit");
            if (!reader.IsDBNull(ordinal))
            {
                result.RepDetectionLimit = reader.GetString(ordinal);
            }

            ordinal = reader.GetOrdinal("RepResultIncrement");
            if (!reader.IsDBNull(ordinal))
            {
                result.RepResultIncrement = reader.GetString(ordinal);
            }

            ordinal = reader.GetOrdinal("RepSignificantFigure");
            if (!reader.IsDBNull(ordinal))
            {
                result.RepSignificantFigure = reader.GetInt32(ordinal);
            }

            // RepUnitID uses the same Int32 getter as OriginalUnitID and ReportedUnitID.
            ordinal = reader.GetOrdinal("RepUnitID");
            if (!reader.IsDBNull(ordinal))
            {
                result.RepUnitID = reader.GetInt32(ordinal);
            }

            ordinal = reader.GetOrdinal("RepReportedName");
            if (!reader.IsDBNull(ordinal))
            {
                result.RepReportedName = reader.GetString(ordinal);
            }

            ordinal = reader.GetOrdinal("RepEntry");
            if (!reader.IsDBNull(ordinal))
            {
                result.RepEntry = reader.GetDecimal(ordinal);
            }

            ordinal = reader.GetOrdinal("RepFormatedEntry");
            if (!reader.IsDBNull(ordinal))
            {
                result.RepFormatedEntry = reader.GetString(ordinal);
            }

            // DisplayFormat and ReportedFormat are plain strings copied as stored. No formatting
            // is applied to Entry here.
            ordinal = reader.GetOrdinal("DisplayFormat");
            if (!reader.IsDBNull(ordinal))
            {
                result.DisplayFormat = reader.GetString(ordinal);
            }

            ordinal = reader.GetOrdinal("ReportedFormat");
            if (!reader.IsDBNull(ordinal))
            {
                result.ReportedFormat = reader.GetString(ordinal);
            }

            ordinal = reader.GetOrdinal("EquationText");
            if (!reader.IsDBNull(ordinal))
            {
                result.EquationText = reader.GetString(ordinal);
            }

            // MinDL, MaxDL and their Display variants are all read as strings. They are required
            // here, whereas the suite element factory fetches the same names through GetDataValue
            // and tolerates their absence.
            ordinal = reader.GetOrdinal("MinDL");
            if (!reader.IsDBNull(ordinal))
            {
                result.MinDL = reader.GetString(ordinal);
            }

            ordinal = reader.GetOrdinal("MinDLDisplay");
            if (!reader.IsDBNull(ordinal))
            {
                result.MinDLDisplay = reader.GetString(ordinal);
            }

            ordinal = reader.GetOrdinal("MaxDL");
            if (!reader.IsDBNull(ordinal))
            {
                result.MaxDL = reader.GetString(ordinal);
            }

            ordinal = reader.GetOrdinal("MaxDLDisplay");
            if (!reader.IsDBNull(ordinal))
            {
                result.MaxDLDisplay = reader.GetString(ordinal);
            }

            // WorksheetOrder is the only column read with GetInt16, so it must come back as a
            // 16-bit integer, unlike ReportOrder, which is read as Int32.
            ordinal = reader.GetOrdinal("WorksheetOrder");
            if (!reader.IsDBNull(ordinal))
            {
                result.WorksheetOrder = reader.GetInt16(ordinal);
            }


            // The Result is returned even when every column was null; it then holds only its
            // initial values.
            return result;
        }
    }
}
