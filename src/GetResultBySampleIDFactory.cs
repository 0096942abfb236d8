/*
 * Builds one Result from the reader's current row, copying each named column into its property
 * when the value is not a database NULL. Construct creates the object, resolves each ordinal by
 * name, tests for NULL, and then reads with a getter of fixed type, skipping NULL columns. It
 * reads the same columns with the same getters as GetResultByJobIDFactory, plus SchemeElementName.
 * The reader is never advanced here, so the caller must position it on a row first.
 */
using System;
using System.Data;
using BraveNor.LIMS.DAL.BusinessEntities;

namespace BraveNor.LIMS.DAL.DataAccess
{
    /// <summary>
    /// The class has no fields, so a single instance can build every row of a result set without
    /// one call affecting the next.
    /// </summary>
    internal class GetResultBySampleIDFactory : IDomainObjectFactory<Result>
    {
        #region IDomainObjectFactory<Result> Members

        /// <summary>
        /// Each call returns a new Result for the current row only. Instances are never reused
        /// between calls, so callers can keep each one they receive.
        /// </summary>
        public Result Construct(IDataReader reader)
        {
            // A fresh Result per call means a NULL column leaves its property as the constructor
            // set it, never carrying a value over from a previous row.
            Result result = new Result();
            // Every lookup goes by name through GetOrdinal and is repeated on each call. A column
            // missing from the result set throws here, and no Result is produced for that row.
            int resultIDOrdinal = reader.GetOrdinal("ResultID");
            // IsDBNull is checked first because the typed getters return value types such as long
            // and cannot represent NULL. Trace: LocationID 7 sets LocationID to 7, while a NULL
            // LocationID skips the assignment entirely.
            if (!reader.IsDBNull(resultIDOrdinal))
            {
                result.ResultID = reader.GetInt64(resultIDOrdinal);
            }
            int locationIDOrdinal = reader.GetOrdinal("LocationID");
            if (!reader.IsDBNull(locationIDOrdinal))
            {
                result.LocationID = reader.GetInt32(locationIDOrdinal);
            }
            int jobIDOrdinal = reader.GetOrdinal("JobID");
            if (!reader.IsDBNull(jobIDOrdinal))
            {
                // JobID uses the 64-bit getter, as do ResultID, SampleID, OldResultID, TestID and
                // SampleBarcode. The column type and the getter must be changed together.
                result.JobID = reader.GetInt64(jobIDOrdinal);
            }
            int sampleIDOrdinal = reader.GetOrdinal("SampleID");
            if (!reader.IsDBNull(sampleIDOrdinal))
            {
                result.SampleID = reader.GetInt64(sampleIDOrdinal);
            }
            int elementIDOrdinal = reader.GetOrdinal("ElementID");
            if (!reader.IsDBNull(elementIDOrdinal))
            {
                result.ElementID = reader.GetInt32(elementIDOrdinal);
            }
            int digestCodeOrdinal = reader.GetOrdinal("DigestCode");
            if (!reader.IsDBNull(digestCodeOrdinal))
            {
                result.DigestCode = reader.GetString(digestCodeOrdinal);
            }
            int analysisCodeOrdinal = reader.GetOrdinal("AnalysisCode");
            if (!reader.IsDBNull(analysisCodeOrdinal))
            {
                result.AnalysisCode = reader.GetString(analysisCodeOrdinal);
            }
            int elementSymbolOrdinal = reader.GetOrdinal("ElementSymbol");
            if (!reader.IsDBNull(elementSymbolOrdinal))
            {
                result.ElementSymbol = reader.GetString(elementSymbolOrdinal);
            }
            int entryOrdinal = reader.GetOrdinal("Entry");
            if (!reader.IsDBNull(entryOrdinal))
            {
                // Entry, InstrumentRawData, CatchWeight and RepEntry are decimals, stored as
                // returned. The string columns FormatedEntry and RepFormatedEntry are read
                // separately, and nothing here derives one from the other.
                result.Entry = reader.GetDecimal(entryOrdinal);
            }
            int originalUnitIDOrdinal = reader.GetOrdinal("OriginalUnitID");
            if (!reader.IsDBNull(originalUnitIDOrdinal))
            {
                result.OriginalUnitID = reader.GetInt32(originalUnitIDOrdinal);
            }
            int reportedUnitIDOrdinal = reader.GetOrdinal("ReportedUnitID");
            if (!reader.IsDBNull(reportedUnitIDOrdinal))
            {
                result.ReportedUnitID = reader.GetInt32(reportedUnitIDOrdinal);
            }
            int formatedEntryOrdinal = reader.GetOrdinal("FormatedEntry");
            if (!reader.IsDBNull(formatedEntryOrdinal))
            {
                result.FormatedEntry = reader.GetString(formatedEntryOrdinal);
            }
            int equationIDOrdinal = reader.GetOrdinal("EquationID");
            if (!reader.IsDBNull(equationIDOrdinal))
            {
                result.EquationID = reader.GetInt32(equationIDOrdinal);
            }
            int elementNameOrdinal = reader.GetOrdinal("ElementName");
            if (!reader.IsDBNull(elementNameOrdinal))
            {
                result.ElementName = reader.GetString(elementNameOrdinal);
            }
            int reportedNameOrdinal = reader.GetOrdinal("ReportedName");
            if (!reader.IsDBNull(reportedNameOrdinal))
            {
                result.ReportedName = reader.GetString(reportedNameOrdinal);
            }
            int reportableOrdinal = reader.GetOrdinal("Reportable");
            if (!reader.IsDBNull(reportableOrdinal))
            {
                // Reportable, PrintWorkSheet and AllowNegatives use GetBoolean. A NULL flag is
                // skipped rather than being set to false or true.
                result.Reportable = reader.GetBoolean(reportableOrdinal);
            }
            int detectionLimitOrdinal = reader.GetOrdinal("DetectionLimit");
            if (!reader.IsDBNull(detectionLimitOrdinal))
            {
                result.DetectionLimit = reader.GetString(detectionLimitOrdinal);
            }
            int resultIncrementOrdinal = reader.GetOrdinal("ResultIncrement");
            if (!reader.IsDBNull(resultIncrementOrdinal))
            {
                result.ResultIncrement = reader.GetString(resultIncrementOrdinal);
            }
            int significantFigureOrdinal = reader.GetOrdinal("SignificantFigure");
            if (!reader.IsDBNull(significantFigureOrdinal))
            {
                result.SignificantFigure = reader.GetInt32(significantFigureOrdinal);
            }
            int printWorkSheetOrdinal = reader.GetOrdinal("PrintWorkSheet");
            if (!reader.IsDBNull(printWorkSheetOrdinal))
            {
                result.PrintWorkSheet = reader.GetBoolean(printWorkSheetOrdinal);
            }
            int weightColumnOrdinal = reader.GetOrdinal("WeightColumn");
            if (!reader.IsDBNull(weightColumnOrdinal))
            {
                result.WeightColumn = reader.GetString(weightColumnOrdinal);
            }
            int allowNegativesOrdinal = reader.GetOrdinal("AllowNegatives");
            if (!reader.IsDBNull(allowNegativesOrdinal))
            {
                result.AllowNegatives = reader.GetBoolean(allowNegativesOrdinal);
            }
            int reportOrderOrdinal = reader.GetOrdinal("ReportOrder");
            if (!reader.IsDBNull(reportOrderOrdinal))
            {
                result.ReportOrder = reader.GetInt32(reportOrderOrdinal);
            }
            int flagsOrdinal = reader.GetOrdinal("Flags");
            if (!reader.IsDBNull(flagsOrdinal))
            {
                // Flags is copied as a raw 32-bit integer with no bit interpretation here.
                result.Flags = reader.GetInt32(flagsOrdinal);
            }
            int appliedEquationOrdinal = reader.GetOrdinal("AppliedEquation");
            if (!reader.IsDBNull(appliedEquationOrdinal))
            {
                result.AppliedEquation = reader.GetString(appliedEquationOrdinal);
            }
            int statusIDOrdinal = reader.GetOrdinal("StatusID");
            if (!reader.IsDBNull(statusIDOrdinal))
            {
                result.StatusID = reader.GetInt32(statusIDOrdinal);
            }
            int lastUpdatedOnOrdinal = reader.GetOrdinal("LastUpdatedOn");
            if (!reader.IsDBNull(lastUpdatedOnOrdinal))
            {
                // LastUpdatedOn and CreatedOn are copied as DateTime values without any time-zone
                // or kind conversion.
                result.LastUpdatedOn = reader.GetDateTime(lastUpdatedOnOrdinal);
            }
            int lastUpdatedByOrdinal = reader.GetOrdinal("LastUpdatedBy");
            if (!reader.IsDBNull(lastUpdatedByOrdinal))
            {
                result.LastUpdatedBy = reader.GetString(lastUpdatedByOrdinal);
            }
            int createdOnOrdinal = reader.GetOrdinal("CreatedOn");
            if (!reader.IsDBNull(createdOnOrdinal))
            {
                result.CreatedOn = reader.GetDateTime(createdOnOrdinal);
            }
            int createdByOrdinal = reader.GetOrdinal("CreatedBy");
            if (!reader.IsDBNull(createdByOrdinal))
            {
                result.CreatedBy = reader.GetString(createdByOrdinal);
            }
            int oldResultIDOrdinal = reader.GetOrdinal("OldResultID");
            if (!reader.IsDBNull(oldResultIDOrdinal))
            {
                result.OldResultID = reader.GetInt64(oldResultIDOrdinal);
            }
            int standardIDOrdinal = reader.GetOrdinal("StandardID");
            if (!reader.IsDBNull(standardIDOrdinal))
            {
                result.StandardID = reader.GetInt32(standardIDOrdinal);
            }
            int instrumentRawDataOrdinal = reader.GetOrdinal("InstrumentRawData");
            if (!reader.IsDBNull(instrumentRawDataOrdinal))
            {
                result.InstrumentRawData = reader.GetDecimal(instrumentRawDataOrdinal);
            }
            int instrumentRawDataUnitOrdinal = reader.GetOrdinal("InstrumentRawDataUnit");
            if (!reader.IsDBNull(instrumentRawDataUnitOrdinal))
            {
                result.InstrumentRawDataUnit = reader.GetString(instrumentRawDataUnitOrdinal);
            }
            int testIDOrdinal = reader.GetOrdinal("TestID");
            if (!reader.IsDBNull(testIDOrdinal))
            {
                result.TestID = reader.GetInt64(testIDOrdinal);
            }
            int catchWeightOrdinal = reader.GetOrdinal("CatchWeight");
            if (!reader.IsDBNull(catchWeightOrdinal))
            {
                result.CatchWeight = reader.GetDecimal(catchWeightOrdinal);
            }
            int repDetectionLimitOrdinal = reader.GetOrdinal("RepDetectionLimit");
            if (!reader.IsDBNull(repDetectionLimitOrdinal))
            {
                result.RepDetectionLimit = reader.GetString(repDetectionLimitOrdinal);
            }
            int repResultIncrementOrdinal = reader.GetOrdinal("RepResultIncrement");
            if (!reader.IsDBNull(repResultIncrementOrdinal))
            {
                result.RepResultIncrement = reader.GetString(repResultIncrementOrdinal);
            }
            int repSignificantFigureOrdinal = reader.GetOrdinal("RepSignificantFigure");
            if (!reader.IsDBNull(repSignificantFigureOrdinal))
            {
                result.RepSignificantFigure = reader.GetInt32(repSignificantFigureOrdinal);
            }
            int repUnitIDOrdinal = reader.GetOrdinal("RepUnitID");
            if (!reader.IsDBNull(repUnitIDOrdinal))
            {
                result.RepUnitID = reader.GetInt32(repUnitIDOrdinal);
            }
            int repReportedNameOrdinal = reader.GetOrdinal("RepReportedName");
            if (!reader.IsDBNull(repReportedNameOrdinal))
            {
                result.RepReportedName = reader.GetString(repReportedNameOrdinal);
            }
            int repEntryOrdinal = reader.GetOrdinal("RepEntry");
            if (!reader.IsDBNull(repEntryOrdinal))
            {
                result.RepEntry = reader.GetDecimal(repEntryOrdinal);
            }
            int repFormatedEntryOrdinal = reader.GetOrdinal("RepFormatedEntry");
            if (!reader.IsDBNull(repFormatedEntryOrdinal))
            {
                result.RepFormatedEntry = reader.GetString(repFormatedEntryOrdinal);
            }
            int displayFormatOrdinal = reader.GetOrdinal("DisplayFormat");
            if (!reader.IsDBNull(displayFormatOrdinal))
            {
                result.DisplayFormat = reader.GetString(displayFormatOrdinal);
            }
            int reportedFormatOrdinal = reader.GetOrdinal("ReportedFormat");
            if (!reader.IsDBNull(reportedFormatOrdinal))
            {
                result.ReportedFormat = reader.GetString(reportedFormatOrdinal);
            }
            int equationTextOrdinal = reader.GetOrdinal("EquationText");
            if (!reader.IsDBNull(equationTextOrdinal))
            {
                result.EquationText = reader.GetString(equationTextOrdinal);
            }
            int minDLOrdinal = reader.GetOrdinal("MinDL");
            if (!reader.IsDBNull(minDLOrdinal))
            {
                // The detection-limit values (MinDL, MaxDL and their display forms) are strings,
                // so no numeric parsing or range check happens here.
                result.MinDL = reader.GetString(minDLOrdinal);
            }
            int minDLDisplayOrdinal = reader.GetOrdinal("MinDLDisplay");
            if (!reader.IsDBNull(minDLDisplayOrdinal))
            {
                result.MinDLDisplay = reader.GetString(minDLDisplayOrdinal);
            }
            int maxDLOrdinal = reader.GetOrdinal("MaxDL");
            if (!reader.IsDBNull(maxDLOrdinal))
            {
                result.MaxDL = reader.GetString(maxDLOrdinal);
            }
            int maxDLDisplayOrdinal = reader.GetOrdinal("MaxDLDisplay");
            if (!reader.IsDBNull(maxDLDisplayOrdinal))
            {
                result.MaxDLDisplay = reader.GetString(maxDLDisplayOrdinal);
            }
            // SampleSequence, SampleBarcode and ClientSampleNo come before SampleCategoryID in
            // this method, the reverse of the job-based factory. Because each ordinal is found by
            // name, this reordering has no effect on the results.
            int sampleSequenceOrdinal = reader.GetOrdinal("SampleSequence");
            if (!reader.IsDBNull(sampleSequenceOrdinal))
            {
                result.SampleSequence = reader.GetInt32(sampleSequenceOrdinal);
            }
            int sampleBarcodeOrdinal = reader.GetOrdinal("SampleBarcode");
            if (!reader.IsDBNull(sampleBarcodeOrdinal))
            {
                // SampleBarcode uses GetInt64, so a barcode column returned as text would not
                // match this getter.
                result.SampleBarcode = reader.GetInt64(sampleBarcodeOrdinal);
            }
            int clientSampleNoOrdinal = reader.GetOrdinal("ClientSampleNo");
            if (!reader.IsDBNull(clientSampleNoOrdinal))
            {
                result.ClientSampleNo = reader.GetString(clientSampleNoOrdinal);
            }
            int sampleCategoryIDOrdinal = reader.GetOrdinal("SampleCategoryID");
            if (!reader.IsDBNull(sampleCategoryIDOrdinal))
            {
                result.SampleCategoryID = reader.GetInt32(sampleCategoryIDOrdinal);
            }
            int schemeElementNameOrdinal = reader.GetOrdinal("SchemeElementName");
            if (!reader.IsDBNull(schemeElementNameOrdinal))
            {
                // SchemeElementName must be present in any result set given to this factory, while
                // the job-based factory never looks it up.
                result.SchemeElementName = reader.GetString(schemeElementNameOrdinal);
            }
            int worksheetOrderOrdinal = reader.GetOrdinal("WorksheetOrder");
            if (!reader.IsDBNull(worksheetOrderOrdinal))
            {
                // WorksheetOrder alone is read with GetInt16, so its column must be 16-bit to
                // match.
                result.WorksheetOrder = reader.GetInt16(worksheetOrderOrdinal);
            }
            // The filled object is returned without validating or relating fields. For example,
            // Entry and RepEntry may differ, or either may be unset if its column was NULL.
            return result;
        }

        #endregion
    }
}
