/*
 * Turns the current row of a data reader into a Result by copying 55 named columns one at a time.
 * Unlike the production list reader, it has no column-count guards, so every column is required.
 * Each column is found by name, tested for NULL and read with a getter that must match its type. A
 * NULL column leaves the property at the value the Result constructor gave it. The method reads
 * only the row the caller has already moved to and never advances the reader.
 */
using System;
using System.Data;
using System.Linq;
using System.Text;
using BraveNor.LIMS.DAL.BusinessEntities;

namespace BraveNor.LIMS.DAL.DataAccess
{
    /// <summary>
    /// Construct an Entity Instance from a datareader
    /// </summary>
    /// <remarks>
    /// Entity Code Generation Rules:
    /// - DataReader columns order should follow the order of columns provided by Database group
    /// - Set/retrieve value as per the column data type from/to Database
    /// Generation Timestamp: 3/30/2016 10:16:37 PM
    /// </remarks>
    internal sealed class GetResultsByClientMappingSamplesFactory : IDomainObjectFactory<Result>
    {
        /// <summary>
        ///   <para>The <see cref="Construct" /> method creates a new table instance 
        /// from a datareader instance.</para>
        /// </summary>
        /// <param name="reader">IDataReader used to hydrate Result instance.</param>
        /// <returns>Result objects loaded with the data from db.</returns>
        public Result Construct(IDataReader reader)
        {
            #region Default constructed instance
            // The constructor's defaults remain for every column that comes back NULL. A caller
            // cannot tell an absent value from a stored value that happens to equal the default.
            Result result = new Result();
           
            #region Data conversion and migrations
            // The ordinal is looked up by name for each column, so column order does not matter.
            // All 55 names must be present, because one missing name makes GetOrdinal fail and
            // stops the whole row.
            int ordinal;
            
                        
            ordinal = reader.GetOrdinal("ResultID");
            if (reader.IsDBNull(ordinal) == false)
            {
                // ResultID, JobID, SampleID, OldResultID, TestID and SampleBarcode are read as
                // 64-bit integers. LocationID, ElementID and the unit and equation IDs are read as
                // 32-bit. If the returned type does not match the getter, the read fails instead
                // of converting.
                result.ResultID = reader.GetInt64(ordinal);
            }
            ordinal = reader.GetOrdinal("LocationID");
            if (reader.IsDBNull(ordinal) == false)
            {
                result.LocationID = reader.GetInt32(ordinal);
            }
            ordinal = reader.GetOrdinal("JobID");
            if (reader.IsDBNull(ordinal) == false)
            {
                result.JobID = reader.GetInt64(ordinal);
            }
            ordinal = reader.GetOrdinal("SampleID");
            if (reader.IsDBNull(ordinal) == false)
            {
                result.SampleID = reader.GetInt64(ordinal);
            }
            ordinal = reader.GetOrdinal("ElementID");
            if (reader.IsDBNull(ordinal) == false)
            {
                result.ElementID = reader.GetInt32(ordinal);
            }
            ordinal = reader.GetOrdinal("DigestCode");
            if (reader.IsDBNull(ordinal) == false)
            {
                // DigestCode, AnalysisCode and ElementSymbol are copied exactly as returned, with
                // no trimming or case change.
                result.DigestCode = reader.GetString(ordinal);
            }
            ordinal = reader.GetOrdinal("AnalysisCode");
            if (reader.IsDBNull(ordinal) == false)
            {
                result.AnalysisCode = reader.GetString(ordinal);
            }
            ordinal = reader.GetOrdinal("ElementSymbol");
            if (reader.IsDBNull(ordinal) == false)
            {
                result.ElementSymbol = reader.GetString(ordinal);
            }
            ordinal = reader.GetOrdinal("Entry");
            if (reader.IsDBNull(ordinal) == false)
            {
                // Entry holds the numeric value as a decimal, and FormatedEntry below holds a
                // string form. Both are copied independently from their own columns; neither is
                // derived from the other here.
                result.Entry = reader.GetDecimal(ordinal);
            }
            ordinal = reader.GetOrdinal("OriginalUnitID");
            if (reader.IsDBNull(ordinal) == false)
            {
                result.OriginalUnitID = reader.GetInt32(ordinal);
            }
            ordinal = reader.GetOrdinal("ReportedUnitID");
            if (reader.IsDBNull(ordinal) == false)
            {
                result.ReportedUnitID = reader.GetInt32(ordinal);
            }
            ordinal = reader.GetOrdinal("FormatedEntry");
            if (reader.IsDBNull(ordinal) == false)
            {
                result.FormatedEntry = reader.GetString(ordinal);
            }
            ordinal = reader.GetOrdinal("EquationID");
            if (reader.IsDBNull(ordinal) == false)
            {
                result.EquationID = reader.GetInt32(ordinal);
            }
            ordinal = reader.GetOrdinal("ElementName");
            if (reader.IsDBNull(ordinal) == false)
            {
                result.ElementName = reader.GetString(ordinal);
            }
            ordinal = reader.GetOrdinal("ReportedName");
            if (reader.IsDBNull(ordinal) == false)
            {
                result.ReportedName = reader.GetString(ordinal);
            }
            ordinal = reader.GetOrdinal("Reportable");
            if (reader.IsDBNull(ordinal) == false)
            {
                // Reportable, PrintWorkSheet and AllowNegatives are read with GetBoolean. Their
                // columns must come back as a boolean type, such as a bit, rather than as an
                // integer.
                result.Reportable = reader.GetBoolean(ordinal);
            }
            ordinal = reader.GetOrdinal("DetectionLimit");
            if (reader.IsDBNull(ordinal) == false)
            {
                // DetectionLimit and ResultIncrement are kept as strings, not numbers. No numeric
                // parsing or comparison against Entry happens in this method.
                result.DetectionLimit = reader.GetString(ordinal);
            }
            ordinal = reader.GetOrdinal("ResultIncrement");
            if (reader.IsDBNull(ordinal) == false)
            {
                result.ResultIncrement = reader.GetString(ordinal);
            }
            ordinal = reader.GetOrdinal("SignificantFigure");
            if (reader.IsDBNull(ordinal) == false)
            {
                // SignificantFigure is copied as a plain integer; no rounding is applied to Entry
                // here.
                result.SignificantFigure = reader.GetInt32(ordinal);
            }
            ordinal = reader.GetOrdinal("PrintWorkSheet");
            if (reader.IsDBNull(ordinal) == false)
            {
                result.PrintWorkSheet = reader.GetBoolean(ordinal);
            }
            ordinal = reader.GetOrdinal("WeightColumn");
            if (reader.IsDBNull(ordinal) == false)
            {
                result.WeightColumn = reader.GetString(ordinal);
            }
            ordinal = reader.GetOrdinal("AllowNegatives");
            if (reader.IsDBNull(ordinal) == false)
            {
                result.AllowNegatives = reader.GetBoolean(ordinal);
            }
            ordinal = reader.GetOrdinal("ReportOrder");
            if (reader.IsDBNull(ordinal) == false)
            {
                result.ReportOrder = reader.GetInt32(ordinal);
            }
            ordinal = reader.GetOrdinal("Flags");
            if (reader.IsDBNull(ordinal) == false)
            {
                // Flags is copied as a raw integer, and none of its bits are read here.
                result.Flags = reader.GetInt32(ordinal);
            }
            ordinal = reader.GetOrdinal("AppliedEquation");
            if (reader.IsDBNull(ordinal) == false)
            {
                // AppliedEquation, EquationID and EquationText come from separate columns and are
                // not checked against one another.
                result.AppliedEquation = reader.GetString(ordinal);
            }
            ordinal = reader.GetOrdinal("StatusID");
            if (reader.IsDBNull(ordinal) == false)
            {
                result.StatusID = reader.GetInt32(ordinal);
            }
            ordinal = reader.GetOrdinal("LastUpdatedOn");
            if (reader.IsDBNull(ordinal) == false)
            {
                // The audit columns (LastUpdatedOn, LastUpdatedBy, CreatedOn, CreatedBy) are
                // copied as given. A NULL LastUpdatedOn keeps the default; it does not fall back
                // to CreatedOn.
                result.LastUpdatedOn = reader.GetDateTime(ordinal);
            }
            ordinal = reader.GetOrdinal("LastUpdatedBy");
            if (reader.IsDBNull(ordinal) == false)
            {
                result.LastUpdatedBy = reader.GetString(ordinal);
            }
            ordinal = reader.GetOrdinal("CreatedOn");
            if (reader.IsDBNull(ordinal) == false)
            {
                result.CreatedOn = reader.GetDateTime(ordinal);
            }
            ordinal = reader.GetOrdinal("CreatedBy");
            if (reader.IsDBNull(ordinal) == false)
            {
                result.CreatedBy = reader.GetString(ordinal);
            }
            ordinal = reader.GetOrdinal("OldResultID");
            if (reader.IsDBNull(ordinal) == false)
            {
                result.OldResultID = reader.GetInt64(ordinal);
            }
            ordinal = reader.GetOrdinal("StandardID");
            if (reader.IsDBNull(ordinal) == false)
            {
                result.StandardID = reader.GetInt32(ordinal);
            }
            ordinal = reader.GetOrdinal("InstrumentRawData");
            if (reader.IsDBNull(ordinal) == false)
            {
                // InstrumentRawData and InstrumentRawDataUnit are read into separate properties.
                // No unit conversion is applied to the decimal.
                result.InstrumentRawData = reader.GetDecimal(ordinal);
            }
            ordinal = reader.GetOrdinal("InstrumentRawDataUnit");
            if (reader.IsDBNull(ordinal) == false)
            {
                result.InstrumentRawDataUnit = reader.GetString(ordinal);
            }
            ordinal = reader.GetOrdinal("TestID");
            if (reader.IsDBNull(ordinal) == false)
            {
                result.TestID = reader.GetInt64(ordinal);
            }
            ordinal = reader.GetOrdinal("CatchWeight");
            if (reader.IsDBNull(ordinal) == false)
            {
                result.CatchWeight = reader.GetDecimal(ordinal);
            }
            ordinal = reader.GetOrdinal("RepDetectionLimit");
            if (reader.IsDBNull(ordinal) == false)
            {
                // The Rep-prefixed columns form a second set alongside DetectionLimit,
                // ResultIncrement, SignificantFigure, ReportedName, Entry and FormatedEntry. Each
                // is read with the same getter type as its counterpart, into its own property. A
                // NULL in one set never falls back to the value from the other set.
                result.RepDetectionLimit = reader.GetString(ordinal);
            }
            ordinal = reader.GetOrdinal("RepResultIncrement");
            if (reader.IsDBNull(ordinal) == false)
            {
                result.RepResultIncrement = reader.GetString(ordinal);
            }
            ordinal = reader.GetOrdinal("RepSignificantFigure");
            if (reader.IsDBNull(ordinal) == false)
            {
                result.RepSignificantFigure = reader.GetInt32(ordinal);
            }
            ordinal = reader.GetOrdinal("RepUnitID");
            if (reader.IsDBNull(ordinal) == false)
            {
                result.RepUnitID = reader.GetInt32(ordinal);
            }
            ordinal = reader.GetOrdinal("RepReportedName");
            if (reader.IsDBNull(ordinal) == false)
            {
                result.RepReportedName = reader.GetString(ordinal);
            }
            ordinal = reader.GetOrdinal("RepEntry");
            if (reader.IsDBNull(ordinal) == false)
            {
                result.RepEntry = reader.GetDecimal(ordinal);
            }
            ordinal = reader.GetOrdinal("RepFormatedEntry");
            if (reader.IsDBNull(ordinal) == false)
            {
                result.RepFormatedEntry = reader.GetString(ordinal);
            }
            ordinal = reader.GetOrdinal("DisplayFormat");
            if (reader.IsDBNull(ordinal) == false)
            {
                result.DisplayFormat = reader.GetString(ordinal);
            }
            ordinal = reader.GetOrdinal("ReportedFormat");
            if (reader.IsDBNull(ordinal) == false)
            {
                result.ReportedFormat = reader.GetString(ordinal);
            }
            ordinal = reader.GetOrdinal("EquationText");
            if (reader.IsDBNull(ordinal) == false)
            {
                result.EquationText = reader.GetString(ordinal);
            }
            ordinal = reader.GetOrdinal("MinDL");
            if (reader.IsDBNull(ordinal) == false)
            {
                // MinDL, MaxDL and their Display forms are all read as strings, each from its own
                // column, with no formatting or comparison done here.
                result.MinDL = reader.GetString(ordinal);
            }
            ordinal = reader.GetOrdinal("MinDLDisplay");
            if (reader.IsDBNull(ordinal) == false)
            {
                result.MinDLDisplay = reader.GetString(ordinal);
            }
            ordinal = reader.GetOrdinal("MaxDL");
            if (reader.IsDBNull(ordinal) == false)
            {
                result.MaxDL = reader.GetString(ordinal);
            }
            ordinal = reader.GetOrdinal("MaxDLDisplay");
            if (reader.IsDBNull(ordinal) == false)
            {
                result.MaxDLDisplay = reader.GetString(ordinal);
            }
            ordinal = reader.GetOrdinal("WorksheetOrder");
            if (reader.IsDBNull(ordinal) == false)
            {
                // WorksheetOrder is the only column read with GetInt16, so the query must return
                // it as a 16-bit integer. A 32-bit column here fails instead of narrowing.
                result.WorksheetOrder = reader.GetInt16(ordinal);
            }
            ordinal = reader.GetOrdinal("ClientSampleNo");
            if (reader.IsDBNull(ordinal) == false)
            {
                result.ClientSampleNo = reader.GetString(ordinal);
            }
            ordinal = reader.GetOrdinal("SampleCategoryID");
            if (reader.IsDBNull(ordinal) == false)
            {
                result.SampleCategoryID = reader.GetInt32(ordinal);
            }
            ordinal = reader.GetOrdinal("SampleSequence");
            if (reader.IsDBNull(ordinal) == false)
            {
                // SampleSequence is copied as an integer; this method does no ordering or
                // renumbering.
                result.SampleSequence = reader.GetInt32(ordinal);
            }
            ordinal = reader.GetOrdinal("SampleBarcode");
            if (reader.IsDBNull(ordinal) == false)
            {
                // SampleBarcode is read as a 64-bit integer, not a string, so its column must be
                // numeric. Leading zeros cannot be kept in this property.
                result.SampleBarcode = reader.GetInt64(ordinal);
            }  
            #endregion
            #endregion

            // The Result is returned only after all 55 reads succeed. A failed name lookup or type
            // mismatch above throws first, so a partly filled Result is never handed back.
            return result;
        }
    }
}
