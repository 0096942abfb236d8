/*
 * Builds one Result from the current row of a data reader by copying each named column into the
 * property of the same name. Construct looks up each column's ordinal by name and skips the column
 * when its value is database NULL. Otherwise it reads the value with a typed getter, so column
 * order does not matter, but every listed column name must be present. The reader is only read,
 * never advanced or closed: the caller must position it on a row first and owns its lifetime.
 */
using System;
using System.Data;
using BraveNor.LIMS.DAL.BusinessEntities;

namespace BraveNor.LIMS.DAL.DataAccess
{
    /// <summary>
    /// Holds no state, so one instance can turn any number of rows into Result objects through the
    /// IDomainObjectFactory&lt;Result&gt; contract.
    /// </summary>
    internal sealed class GetResultByResultIDFactory : IDomainObjectFactory<Result>
    {
        #region IDomainObjectFactory<Result> Members

        /// <summary>
        /// Returns a new Result on each call. A column missing from the row makes GetOrdinal throw.
        /// A column whose database type does not match its getter makes that getter throw
        /// InvalidCastException, for example WorksheetOrder read with GetInt16. Any change to the
        /// result set's columns or types therefore needs a matching change here.
        /// </summary>
        public Result Construct(IDataReader reader)
        {
            // Properties whose columns are NULL are never assigned, so they keep whatever value
            // the Result constructor gives them.
            Result domainObj = new Result();
            // Reused for every column. The assignment inside each if condition both stores the
            // ordinal and passes it to IsDBNull, so the getter in the body reads the same column.
            int ordinal;

            // Example: a row with ResultID 42 sets ResultID to 42, while a NULL ResultID leaves
            // the property at its initial value instead of writing zero.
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

            // The IsDBNull guard matters for text columns because GetString on a NULL value throws
            // instead of returning null.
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

            // Entry is read as decimal, so its column must map to a decimal type.
            // InstrumentRawData, CatchWeight and RepEntry below are read the same way.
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

            // Reportable, PrintWorkSheet and AllowNegatives use GetBoolean, which needs a bit
            // column; an integer column would throw InvalidCastException.
            if (!reader.IsDBNull(ordinal = reader.GetOrdinal("Reportable")))
            {
                domainObj.Reportable = reader.GetBoolean(ordinal);
            }

            // DetectionLimit is copied as text, not as a number. ResultIncrement, MinDL, MaxDL and
            // their Rep and display variants are copied the same way, and this method never parses
            // any of them.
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

            // LastUpdatedOn and CreatedOn are copied as DateTime values with no time-zone or kind
            // adjustment.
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

            // OldResultID is read as a 64-bit integer, like ResultID, JobID, SampleID and TestID,
            // so its column must be a bigint for GetInt64 to succeed.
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

            // WorksheetOrder is the only 16-bit read, so its column must be a smallint or GetInt16
            // throws.
            if (!reader.IsDBNull(ordinal = reader.GetOrdinal("WorksheetOrder")))
            {
                domainObj.WorksheetOrder = reader.GetInt16(ordinal);
            }

            // Every value has been copied out of the reader, so the caller may advance or close
            // the reader once this returns.
            return domainObj;
        }

        #endregion
    }
}
