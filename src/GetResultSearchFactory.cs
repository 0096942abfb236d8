/*
 * Builds one Result from the current row of a search result set. It uses the same pattern as
 * GetResultByResultIDFactory: look up each column by name, skip NULLs, and read the value with a
 * typed getter. On top of the shared result columns it reads RCOUNT into RCount first and five
 * sample-related columns at the end, so search rows must carry all of them or GetOrdinal throws.
 * The reader is only read at its current position; the caller advances it and calls Construct once
 * per row.
 */
using System;
using System.Data;
using BraveNor.LIMS.DAL.BusinessEntities;

namespace BraveNor.LIMS.DAL.DataAccess
{
    /// <summary>
    /// Unlike GetResultByResultIDFactory it is not sealed. It holds no state, so one instance can
    /// serve any number of rows.
    /// </summary>
    internal class GetResultSearchFactory : IDomainObjectFactory<Result>
    {
        #region IDomainObjectFactory<Result> Members

        /// <summary>
        /// Returns a fresh Result on each call. A missing column throws from GetOrdinal, and a
        /// column whose database type differs from its getter throws from that getter. The search
        /// result set's column names and types must therefore stay in step with these reads.
        /// </summary>
        public Result Construct(IDataReader reader)
        {
            // Columns that are NULL leave their property at the value the Result constructor gives
            // it.
            Result domainObj = new Result();
            // Assigned inside each if condition, so that IsDBNull and the typed getter in the body
            // use the same column index.
            int ordinal;

            // RCOUNT is read as a 32-bit int into RCount, so its column must be an int. It and the
            // five columns at the end are the only ones GetResultByResultIDFactory does not read.
            if (!reader.IsDBNull(ordinal = reader.GetOrdinal("RCOUNT")))
            {
                domainObj.RCount = reader.GetInt32(ordinal);
            }

            // Example: a row with ResultID 1001 and a NULL JobID sets ResultID to 1001 and leaves
            // JobID untouched rather than zero.
            if (!reader.IsDBNull(ordinal = reader.GetOrdinal("ResultID")))
            {
                domainObj.ResultID = reader.GetInt64(ordinal);
            }

            if (!reader.IsDBNull(ordinal = reader.GetOrdinal("LocationID")))
            {
                domainObj.LocationID = reader.GetInt32(ordinal);
            }

            if (!reader.IsDBNull(ordinal = reader.GetOrdinal("JobID")))
            {
                domainObj.JobID = reader.GetInt64(ordinal);
            }

            if (!reader.IsDBNull(ordinal = reader.GetOrdinal("SampleID")))
            {
                domainObj.SampleID = reader.GetInt64(ordinal);
            }

            if (!reader.IsDBNull(ordinal = reader.GetOrdinal("ElementID")))
            {
                domainObj.ElementID = reader.GetInt32(ordinal);
            }

            if (!reader.IsDBNull(ordinal = reader.GetOrdinal("DigestCode")))
            {
                domainObj.DigestCode = reader.GetString(ordinal);
            }

            if (!reader.IsDBNull(ordinal = reader.GetOrdinal("AnalysisCode")))
            {
                domainObj.AnalysisCode = reader.GetString(ordinal);
            }

            if (!reader.IsDBNull(ordinal = reader.GetOrdinal("ElementSymbol")))
            {
                domainObj.ElementSymbol = reader.GetString(ordinal);
            }

            // Entry is read as decimal; InstrumentRawData, CatchWeight and RepEntry below also use
            // GetDecimal, so their columns must be decimal-compatible.
            if (!reader.IsDBNull(ordinal = reader.GetOrdinal("Entry")))
            {
                domainObj.Entry = reader.GetDecimal(ordinal);
            }

            if (!reader.IsDBNull(ordinal = reader.GetOrdinal("OriginalUnitID")))
            {
                domainObj.OriginalUnitID = reader.GetInt32(ordinal);
            }

            if (!reader.IsDBNull(ordinal = reader.GetOrdinal("ReportedUnitID")))
            {
                domainObj.ReportedUnitID = reader.GetInt32(ordinal);
            }

            if (!reader.IsDBNull(ordinal = reader.GetOrdinal("FormatedEntry")))
            {
                domainObj.FormatedEntry = reader.GetString(ordinal);
            }

            if (!reader.IsDBNull(ordinal = reader.GetOrdinal("EquationID")))
            {
                domainObj.EquationID = reader.GetInt32(ordinal);
            }

            if (!reader.IsDBNull(ordinal = reader.GetOrdinal("ElementName")))
            {
                domainObj.ElementName = reader.GetString(ordinal);
            }

            if (!reader.IsDBNull(ordinal = reader.GetOrdinal("ReportedName")))
            {
                domainObj.ReportedName = reader.GetString(ordinal);
            }

            // Reportable, PrintWorkSheet and AllowNegatives need bit columns for GetBoolean; an
            // integer column would throw InvalidCastException.
            if (!reader.IsDBNull(ordinal = reader.GetOrdinal("Reportable")))
            {
                domainObj.Reportable = reader.GetBoolean(ordinal);
            }

            // DetectionLimit is copied as unparsed text. ResultIncrement, MinDL, MaxDL and their
            // Rep and display variants are copied the same way.
            if (!reader.IsDBNull(ordinal = reader.GetOrdinal("DetectionLimit")))
            {
                domainObj.DetectionLimit = reader.GetString(ordinal);
            }

            if (!reader.IsDBNull(ordinal = reader.GetOrdinal("ResultIncrement")))
            {
                domainObj.ResultIncrement = reader.GetString(ordinal);
            }

            if (!reader.IsDBNull(ordinal = reader.GetOrdinal("SignificantFigure")))
            {
                domainObj.SignificantFigure = reader.GetInt32(ordinal);
            }

            if (!reader.IsDBNull(ordinal = reader.GetOrdinal("PrintWorkSheet")))
            {
                domainObj.PrintWorkSheet = reader.GetBoolean(ordinal);
            }

            if (!reader.IsDBNull(ordinal = reader.GetOrdinal("WeightColumn")))
            {
                domainObj.WeightColumn = reader.GetString(ordinal);
            }

            if (!reader.IsDBNull(ordinal = reader.GetOrdinal("AllowNegatives")))
            {
                domainObj.AllowNegatives = reader.GetBoolean(ordinal);
            }

            if (!reader.IsDBNull(ordinal = reader.GetOrdinal("ReportOrder")))
            {
                domainObj.ReportOrder = reader.GetInt32(ordinal);
            }

            if (!reader.IsDBNull(ordinal = reader.GetOrdinal("Flags")))
            {
                domainObj.Flags = reader.GetInt32(ordinal);
            }

            if (!reader.IsDBNull(ordinal = reader.GetOrdinal("AppliedEquation")))
            {
                domainObj.AppliedEquation = reader.GetString(ordinal);
            }

            if (!reader.IsDBNull(ordinal = reader.GetOrdinal("StatusID")))
            {
                domainObj.StatusID = reader.GetInt32(ordinal);
            }

            // Timestamps are copied as DateTime values without any time-zone or kind adjustment.
            if (!reader.IsDBNull(ordinal = reader.GetOrdinal("LastUpdatedOn")))
            {
                domainObj.LastUpdatedOn = reader.GetDateTime(ordinal);
            }

            if (!reader.IsDBNull(ordinal = reader.GetOrdinal("LastUpdatedBy")))
            {
                domainObj.LastUpdatedBy = reader.GetString(ordinal);
            }

            if (!reader.IsDBNull(ordinal = reader.GetOrdinal("CreatedOn")))
            {
                domainObj.CreatedOn = reader.GetDateTime(ordinal);
            }

            if (!reader.IsDBNull(ordinal = reader.GetOrdinal("CreatedBy")))
            {
                domainObj.CreatedBy = reader.GetString(ordinal);
            }

            if (!reader.IsDBNull(ordinal = reader.GetOrdinal("OldResultID")))
            {
                domainObj.OldResultID = reader.GetInt64(ordinal);
            }

            if (!reader.IsDBNull(ordinal = reader.GetOrdinal("StandardID")))
            {
                domainObj.StandardID = reader.GetInt32(ordinal);
            }

            if (!reader.IsDBNull(ordinal = reader.GetOrdinal("InstrumentRawData")))
            {
                domainObj.InstrumentRawData = reader.GetDecimal(ordinal);
            }

            if (!reader.IsDBNull(ordinal = reader.GetOrdinal("InstrumentRawDataUnit")))
            {
                domainObj.InstrumentRawDataUnit = reader.GetString(ordinal);
            }

            // TestID is read as a 64-bit integer, like ResultID, JobID, SampleID and OldResultID,
            // so its column must be a bigint.
            if (!reader.IsDBNull(ordinal = reader.GetOrdinal("TestID")))
            {
                domainObj.TestID = reader.GetInt64(ordinal);
            }

            if (!reader.IsDBNull(ordinal = reader.GetOrdinal("CatchWeight")))
            {
                domainObj.CatchWeight = reader.GetDecimal(ordinal);
            }

            if (!reader.IsDBNull(ordinal = reader.GetOrdinal("RepDetectionLimit")))
            {
                domainObj.RepDetectionLimit = reader.GetString(ordinal);
            }

            if (!reader.IsDBNull(ordinal = reader.GetOrdinal("RepResultIncrement")))
            {
                domainObj.RepResultIncrement = reader.GetString(ordinal);
            }

            if (!reader.IsDBNull(ordinal = reader.GetOrdinal("RepSignificantFigure")))
            {
                domainObj.RepSignificantFigure = reader.GetInt32(ordinal);
            }

            if (!reader.IsDBNull(ordinal = reader.GetOrdinal("RepUnitID")))
            {
                domainObj.RepUnitID = reader.GetInt32(ordinal);
            }

            if (!reader.IsDBNull(ordinal = reader.GetOrdinal("RepReportedName")))
            {
                domainObj.RepReportedName = reader.GetString(ordinal);
            }

            if (!reader.IsDBNull(ordinal = reader.GetOrdinal("RepEntry")))
            {
                domainObj.RepEntry = reader.GetDecimal(ordinal);
            }

            if (!reader.IsDBNull(ordinal = reader.GetOrdinal("RepFormatedEntry")))
            {
                domainObj.RepFormatedEntry = reader.GetString(ordinal);
            }

            if (!reader.IsDBNull(ordinal = reader.GetOrdinal("DisplayFormat")))
            {
                domainObj.DisplayFormat = reader.GetString(ordinal);
            }

            if (!reader.IsDBNull(ordinal = reader.GetOrdinal("ReportedFormat")))
            {
                domainObj.ReportedFormat = reader.GetString(ordinal);
            }

            if (!reader.IsDBNull(ordinal = reader.GetOrdinal("EquationText")))
            {
                domainObj.EquationText = reader.GetString(ordinal);
            }

            if (!reader.IsDBNull(ordinal = reader.GetOrdinal("MinDL")))
            {
                domainObj.MinDL = reader.GetString(ordinal);
            }

            if (!reader.IsDBNull(ordinal = reader.GetOrdinal("MinDLDisplay")))
            {
                domainObj.MinDLDisplay = reader.GetString(ordinal);
            }

            if (!reader.IsDBNull(ordinal = reader.GetOrdinal("MaxDL")))
            {
                domainObj.MaxDL = reader.GetString(ordinal);
            }

            if (!reader.IsDBNull(ordinal = reader.GetOrdinal("MaxDLDisplay")))
            {
                domainObj.MaxDLDisplay = reader.GetString(ordinal);
            }

            // WorksheetOrder is the one 16-bit read; its column must be a smallint or GetInt16
            // throws.
            if (!reader.IsDBNull(ordinal = reader.GetOrdinal("WorksheetOrder")))
            {
                domainObj.WorksheetOrder = reader.GetInt16(ordinal);
            }

            // This column and the four after it are not read by GetResultByResultIDFactory.
            // Together they add client sample number, category, sequence, barcode and scheme
            // element name to each search row.
            if (!reader.IsDBNull(ordinal = reader.GetOrdinal("ClientSampleNo")))
            {
                domainObj.ClientSampleNo = reader.GetString(ordinal);
            }

            if (!reader.IsDBNull(ordinal = reader.GetOrdinal("SampleCategoryID")))
            {
                domainObj.SampleCategoryID = reader.GetInt32(ordinal);
            }

            if (!reader.IsDBNull(ordinal = reader.GetOrdinal("SampleSequence")))
            {
                domainObj.SampleSequence = reader.GetInt32(ordinal);
            }

            // SampleBarcode is read as a 64-bit integer, not text, so a barcode column stored as
            // characters would make GetInt64 throw.
            if (!reader.IsDBNull(ordinal = reader.GetOrdinal("SampleBarcode")))
            {
                domainObj.SampleBarcode = reader.GetInt64(ordinal);
            }

            if (!reader.IsDBNull(ordinal = reader.GetOrdinal("SchemeElementName")))
            {
                domainObj.SchemeElementName = reader.GetString(ordinal);
            }

            // Every value has been copied out, so the caller may move or close the reader once
            // this returns.
            return domainObj;
        }

        #endregion
    }
}
