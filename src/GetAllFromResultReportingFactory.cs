/*
 * Turns the current row of an open data reader into a ResultReporting object, one column at a
 * time. For each named column it finds the column's position, skips the column when it holds a
 * database null, and otherwise copies the value with the typed getter that matches the property.
 * Construct only reads the reader and never advances it, so the caller must move the reader onto a
 * row before each call. The factory has no fields, so one instance can build any number of rows.
 */
using System;
using System.Data;
using BraveNor.LIMS.DAL.BusinessEntities;
using BraveNor.LIMS.DAL.DataAccess.Generic;

namespace BraveNor.LIMS.DAL.DataAccess
{
    /// <summary>
    /// A concrete factory for building <see cref="ResultReporting"/> domain objects.
    /// </summary>
    internal class GetAllFromResultReportingFactory : IDomainObjectFactory<ResultReporting>
    {
        #region IDomainObjectFactory<ResultReporting> Members

        /// <summary>
        /// Creates a <see cref="ResultReporting"/> domain object from a data reader.
        /// </summary>
        /// <param name="reader">
        /// An open data reader positioned at the point of the domain object data.
        /// </param>
        /// <returns>
        /// A constructed <see cref="ResultReporting"/> domain object.
        /// </returns>
        public ResultReporting Construct(IDataReader reader)
        {
            // The object is created before any column is read, so a property whose column is null
            // keeps whatever value the ResultReporting constructor gives it instead of being
            // cleared here.
            var resultReporting = new ResultReporting();
            // One scratch variable serves every column, and each block sets it before use, so a
            // block can be moved or removed without affecting the others.
            int ordinal;

            // Columns are looked up by name, so their order in the result set does not matter.
            // Every column named in this method must still be present, because GetOrdinal throws
            // IndexOutOfRangeException for a missing name even when its value would be null.
            ordinal = reader.GetOrdinal("AllowNegatives");
            // The null check has to come first because the typed getters cannot return a database
            // null, so a null AllowNegatives leaves the property untouched instead of failing the
            // row.
            if (!reader.IsDBNull(ordinal))
                resultReporting.AllowNegatives = reader.GetBoolean(ordinal);

            ordinal = reader.GetOrdinal("AnalysisCode");
            if (!reader.IsDBNull(ordinal))
                resultReporting.AnalysisCode = reader.GetString(ordinal);

            ordinal = reader.GetOrdinal("AppliedEquation");
            if (!reader.IsDBNull(ordinal))
                resultReporting.AppliedEquation = reader.GetString(ordinal);

            ordinal = reader.GetOrdinal("CreatedBy");
            if (!reader.IsDBNull(ordinal))
                resultReporting.CreatedBy = reader.GetString(ordinal);

            ordinal = reader.GetOrdinal("CreatedOn");
            if (!reader.IsDBNull(ordinal))
                resultReporting.CreatedOn = reader.GetDateTime(ordinal);

            ordinal = reader.GetOrdinal("ClientSampleNo");
            if (!reader.IsDBNull(ordinal))
                resultReporting.ClientSampleNo = reader.GetString(ordinal);

            ordinal = reader.GetOrdinal("DetectionLimit");
            if (!reader.IsDBNull(ordinal))
                resultReporting.DetectionLimit = reader.GetString(ordinal);

            ordinal = reader.GetOrdinal("DigestCode");
            if (!reader.IsDBNull(ordinal))
                resultReporting.DigestCode = reader.GetString(ordinal);

            // Each getter is chosen to match how the column is returned. If a column's type
            // changes in the stored procedure, the getter here has to change with it.
            ordinal = reader.GetOrdinal("ElementID");
            if (!reader.IsDBNull(ordinal))
                resultReporting.ElementID = reader.GetInt32(ordinal);

            ordinal = reader.GetOrdinal("ElementName");
            if (!reader.IsDBNull(ordinal))
                resultReporting.ElementName = reader.GetString(ordinal);

            ordinal = reader.GetOrdinal("ElementSymbol");
            if (!reader.IsDBNull(ordinal))
                resultReporting.ElementSymbol = reader.GetString(ordinal);

            // Entry is read with GetDecimal, so the stored number keeps its exact decimal digits
            // and is not rounded through a floating-point type.
            ordinal = reader.GetOrdinal("Entry");
            if (!reader.IsDBNull(ordinal))
                resultReporting.Entry = reader.GetDecimal(ordinal);

            ordinal = reader.GetOrdinal("EquationID");
            if (!reader.IsDBNull(ordinal))
                resultReporting.EquationID = reader.GetInt32(ordinal);

            // Flags is copied as a raw 32-bit integer, and no bits are interpreted here.
            ordinal = reader.GetOrdinal("Flags");
            if (!reader.IsDBNull(ordinal))
                resultReporting.Flags = reader.GetInt32(ordinal);

            ordinal = reader.GetOrdinal("FormatedEntry");
            if (!reader.IsDBNull(ordinal))
                resultReporting.FormatedEntry = reader.GetString(ordinal);

            // JobID, OldResultID, ResultReportingID and SampleID are read as 64-bit values. All
            // the other ID columns in this method are read as 32-bit integers.
            ordinal = reader.GetOrdinal("JobID");
            if (!reader.IsDBNull(ordinal))
                resultReporting.JobID = reader.GetInt64(ordinal);

            ordinal = reader.GetOrdinal("LastUpdatedBy");
            if (!reader.IsDBNull(ordinal))
                resultReporting.LastUpdatedBy = reader.GetString(ordinal);

            ordinal = reader.GetOrdinal("LastUpdatedOn");
            if (!reader.IsDBNull(ordinal))
                resultReporting.LastUpdatedOn = reader.GetDateTime(ordinal);

            ordinal = reader.GetOrdinal("LocationID");
            if (!reader.IsDBNull(ordinal))
                resultReporting.LocationID = reader.GetInt32(ordinal);

            ordinal = reader.GetOrdinal("OldResultID");
            if (!reader.IsDBNull(ordinal))
                resultReporting.OldResultID = reader.GetInt64(ordinal);

            ordinal = reader.GetOrdinal("OriginalUnitID");
            if (!reader.IsDBNull(ordinal))
                resultReporting.OriginalUnitID = reader.GetInt32(ordinal);

            // PrintWorkSheet and Reportable are set only when the column is non-null, so after
            // construction a null in the database cannot be told apart from the property's
            // starting value.
            ordinal = reader.GetOrdinal("PrintWorkSheet");
            if (!reader.IsDBNull(ordinal))
                resultReporting.PrintWorkSheet = reader.GetBoolean(ordinal);

            ordinal = reader.GetOrdinal("Reportable");
            if (!reader.IsDBNull(ordinal))
                resultReporting.Reportable = reader.GetBoolean(ordinal);

            ordinal = reader.GetOrdinal("ReportedName");
            if (!reader.IsDBNull(ordinal))
                resultReporting.ReportedName = reader.GetString(ordinal);

            ordinal = reader.GetOrdinal("ReportedUnitID");
            if (!reader.IsDBNull(ordinal))
                resultReporting.ReportedUnitID = reader.GetInt32(ordinal);

            ordinal = reader.GetOrdinal("ReportOrder");
            if (!reader.IsDBNull(ordinal))
                resultReporting.ReportOrder = reader.GetInt32(ordinal);

            // A null key is skipped like any other null column rather than being rejected.
            ordinal = reader.GetOrdinal("ResultReportingID");
            if (!reader.IsDBNull(ordinal))
                resultReporting.ResultReportingID = reader.GetInt64(ordinal);

            ordinal = reader.GetOrdinal("ResultIncrement");
            if (!reader.IsDBNull(ordinal))
                resultReporting.ResultIncrement = reader.GetString(ordinal);

            ordinal = reader.GetOrdinal("SampleCategoryID");
            if (!reader.IsDBNull(ordinal))
                resultReporting.SampleCategoryID = reader.GetInt32(ordinal);

            // The SampleFlags column is assigned to SampleFlags.
            ordinal = reader.GetOrdinal("SampleFlags");
            if (!reader.IsDBNull(ordinal))
                resultReporting.SampleFlags = reader.GetInt32(ordinal);

            ordinal = reader.GetOrdinal("SampleSequence");
            if (!reader.IsDBNull(ordinal))
                resultReporting.SampleSequence = reader.GetInt32(ordinal);

            ordinal = reader.GetOrdinal("SampleID");
            if (!reader.IsDBNull(ordinal))
                resultReporting.SampleID = reader.GetInt64(ordinal);

            ordinal = reader.GetOrdinal("SignificantFigure");
            if (!reader.IsDBNull(ordinal))
                resultReporting.SignificantFigure = reader.GetInt32(ordinal);

            ordinal = reader.GetOrdinal("StandardID");
            if (!reader.IsDBNull(ordinal))
                resultReporting.StandardID = reader.GetInt32(ordinal);

            ordinal = reader.GetOrdinal("StatusID");
            if (!reader.IsDBNull(ordinal))
                resultReporting.StatusID = reader.GetInt32(ordinal);

            ordinal = reader.GetOrdinal("WeightColumn");
            if (!reader.IsDBNull(ordinal))
                resultReporting.WeightColumn = reader.GetString(ordinal);

            // FormatedEntry2 is the last column read. A column added to the stored procedure is
            // ignored until a matching block is added here.
            ordinal = reader.GetOrdinal("FormatedEntry2");
            if (!reader.IsDBNull(ordinal))
                resultReporting.FormatedEntry2 = reader.GetString(ordinal);

            // The object is returned with every non-null column copied, and no check is made on
            // the values.
            return resultReporting;
        }

        #endregion
    }

}
