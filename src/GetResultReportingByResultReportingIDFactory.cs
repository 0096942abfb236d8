/*
 * Builds one ResultReporting entity from the row a data reader is currently on, copying 37 columns
 * into the properties of the same names. Each column is found by name, checked for database NULL,
 * and read with a getter fixed to its expected type. A NULL column leaves the property as a
 * freshly constructed entity has it. The repository uses this one mapper for its job, sample,
 * reported-unit-difference and single-ID queries, so each of those procedures must return all of
 * these columns with compatible types.
 */
using System;
using System.Data;
using Microsoft.Practices.EnterpriseLibrary.Data;
using BraveNor.LIMS.DAL.BusinessEntities;

namespace BraveNor.LIMS.DAL.DataAccess
{
    internal sealed class GetResultReportingByResultReportingIDFactory : IDomainObjectFactory<ResultReporting>
    {
        #region IDomainObjectFactory<ResultReporting> Members

        /// <summary>
        /// Reads the current row only and never calls Read, so the caller must advance the reader
        /// first and keep it open. A column name missing from the result set makes GetOrdinal throw
        /// IndexOutOfRangeException; the property is not skipped.
        /// </summary>
        public ResultReporting Construct(IDataReader reader)
        {
            // Because the entity starts new, columns that come back NULL are not assigned, and
            // those properties keep whatever the entity's constructor gives them.
            ResultReporting resultReporting = new ResultReporting();

            // The getter chosen for each column is the contract with the procedure: GetBoolean
            // here expects a bit column, and a value of another SQL type is not converted by this
            // code.
            int allowNegativesOrdinal = reader.GetOrdinal("AllowNegatives");
            if (!reader.IsDBNull(allowNegativesOrdinal))
                resultReporting.AllowNegatives = reader.GetBoolean(allowNegativesOrdinal);

            int analysisCodeOrdinal = reader.GetOrdinal("AnalysisCode");
            if (!reader.IsDBNull(analysisCodeOrdinal))
                resultReporting.AnalysisCode = reader.GetString(analysisCodeOrdinal);

            int appliedEquationOrdinal = reader.GetOrdinal("AppliedEquation");
            if (!reader.IsDBNull(appliedEquationOrdinal))
                resultReporting.AppliedEquation = reader.GetString(appliedEquationOrdinal);

            int createByOrdinal = reader.GetOrdinal("CreatedBy");
            if (!reader.IsDBNull(createByOrdinal))
                resultReporting.CreatedBy = reader.GetString(createByOrdinal);

            int createdOnOrdinal = reader.GetOrdinal("CreatedOn");
            if (!reader.IsDBNull(createdOnOrdinal))
                resultReporting.CreatedOn = reader.GetDateTime(createdOnOrdinal);

            int clientSampleNoOrdinal = reader.GetOrdinal("ClientSampleNo");
            if (!reader.IsDBNull(clientSampleNoOrdinal))
                resultReporting.ClientSampleNo = reader.GetString(clientSampleNoOrdinal);

            // DetectionLimit is read as text, not as a number, so the procedure must return it as
            // a character column.
            int detectionLimitOrdinal = reader.GetOrdinal("DetectionLimit");
            if (!reader.IsDBNull(detectionLimitOrdinal))
                resultReporting.DetectionLimit = reader.GetString(detectionLimitOrdinal);

            int digestCodeOrdinal = reader.GetOrdinal("DigestCode");
            if (!reader.IsDBNull(digestCodeOrdinal))
                resultReporting.DigestCode = reader.GetString(digestCodeOrdinal);

            int elementIDOrdinal = reader.GetOrdinal("ElementID");
            if (!reader.IsDBNull(elementIDOrdinal))
                resultReporting.ElementID = reader.GetInt32(elementIDOrdinal);

            int elementNameOrdinal = reader.GetOrdinal("ElementName");
            if (!reader.IsDBNull(elementNameOrdinal))
                resultReporting.ElementName = reader.GetString(elementNameOrdinal);

            int elementSymbolOrdinal = reader.GetOrdinal("ElementSymbol");
            if (!reader.IsDBNull(elementSymbolOrdinal))
                resultReporting.ElementSymbol = reader.GetString(elementSymbolOrdinal);

            // Entry is the only column read with GetDecimal; the formatted text of the result is
            // held apart from it in FormatedEntry and FormatedEntry2.
            int entryOrdinal = reader.GetOrdinal("Entry");
            if (!reader.IsDBNull(entryOrdinal))
                resultReporting.Entry = reader.GetDecimal(entryOrdinal);

            int equationIDOrdinal = reader.GetOrdinal("EquationID");
            if (!reader.IsDBNull(equationIDOrdinal))
                resultReporting.EquationID = reader.GetInt32(equationIDOrdinal);

            // Flags and SampleFlags are read as plain 32-bit integers, and this mapper does not
            // interpret their bits.
            int flagsOrdinal = reader.GetOrdinal("Flags");
            if (!reader.IsDBNull(flagsOrdinal))
                resultReporting.Flags = reader.GetInt32(flagsOrdinal);

            int formatedEntryOrdinal = reader.GetOrdinal("FormatedEntry");
            if (!reader.IsDBNull(formatedEntryOrdinal))
                resultReporting.FormatedEntry = reader.GetString(formatedEntryOrdinal);

            // JobID, OldResultID, ResultReportingID and SampleID are read as 64-bit values and the
            // other ID columns as 32-bit ones. This matches the Int64 and Int32 parameter types
            // that the insert factory sends for the same fields.
            int jobIDOrdinal = reader.GetOrdinal("JobID");
            if (!reader.IsDBNull(jobIDOrdinal))
                resultReporting.JobID = reader.GetInt64(jobIDOrdinal);

            int lastUpdatedByOrdinal = reader.GetOrdinal("LastUpdatedBy");
            if (!reader.IsDBNull(lastUpdatedByOrdinal))
                resultReporting.LastUpdatedBy = reader.GetString(lastUpdatedByOrdinal);

            int lastUpdatedOnOrdinal = reader.GetOrdinal("LastUpdatedOn");
            if (!reader.IsDBNull(lastUpdatedOnOrdinal))
                resultReporting.LastUpdatedOn = reader.GetDateTime(lastUpdatedOnOrdinal);

            int LocationIDOrdinal = reader.GetOrdinal("LocationID");
            if (!reader.IsDBNull(LocationIDOrdinal))
                resultReporting.LocationID = reader.GetInt32(LocationIDOrdinal);

            int oldResultIDOrdinal = reader.GetOrdinal("OldResultID");
            if (!reader.IsDBNull(oldResultIDOrdinal))
                resultReporting.OldResultID = reader.GetInt64(oldResultIDOrdinal);

            int originalUnitIDOrdinal = reader.GetOrdinal("OriginalUnitID");
            if (!reader.IsDBNull(originalUnitIDOrdinal))
                resultReporting.OriginalUnitID = reader.GetInt32(originalUnitIDOrdinal);

            // PrintWorkSheet, like AllowNegatives and Reportable, is read with GetBoolean; a NULL
            // stays unassigned rather than becoming false.
            int printWorkSheetOrdinal = reader.GetOrdinal("PrintWorkSheet");
            if (!reader.IsDBNull(printWorkSheetOrdinal))
                resultReporting.PrintWorkSheet = reader.GetBoolean(printWorkSheetOrdinal);

            int reportableOrdinal = reader.GetOrdinal("Reportable");
            if (!reader.IsDBNull(reportableOrdinal))
                resultReporting.Reportable = reader.GetBoolean(reportableOrdinal);

            int reportedNameOrdinal = reader.GetOrdinal("ReportedName");
            if (!reader.IsDBNull(reportedNameOrdinal))
                resultReporting.ReportedName = reader.GetString(reportedNameOrdinal);

            int reportedUnitIDOrdinal = reader.GetOrdinal("ReportedUnitID");
            if (!reader.IsDBNull(reportedUnitIDOrdinal))
                resultReporting.ReportedUnitID = reader.GetInt32(reportedUnitIDOrdinal);

            int reportOrderOrdinal = reader.GetOrdinal("ReportOrder");
            if (!reader.IsDBNull(reportOrderOrdinal))
                resultReporting.ReportOrder = reader.GetInt32(reportOrderOrdinal);

            // ResultReportingID is the key that the insert factory's SetNewID writes after an
            // insert; here it is read back like any other column.
            int resultReportingIDOrdinal = reader.GetOrdinal("ResultReportingID");
            if (!reader.IsDBNull(resultReportingIDOrdinal))
                resultReporting.ResultReportingID = reader.GetInt64(resultReportingIDOrdinal);

            int resultIncrementOrdinal = reader.GetOrdinal("ResultIncrement");
            if (!reader.IsDBNull(resultIncrementOrdinal))
                resultReporting.ResultIncrement = reader.GetString(resultIncrementOrdinal);

            int sampleCategoryIDOrdinal = reader.GetOrdinal("SampleCategoryID");
            if (!reader.IsDBNull(sampleCategoryIDOrdinal))
                resultReporting.SampleCategoryID = reader.GetInt32(sampleCategoryIDOrdinal);

            int sampleFlagsOrdinal = reader.GetOrdinal("SampleFlags");
            if (!reader.IsDBNull(sampleFlagsOrdinal))
                resultReporting.SampleFlags = reader.GetInt32(sampleFlagsOrdinal);

            // The local is named sampleSerialOrdinal, but it looks up the SampleSequence column
            // and fills SampleSequence.
            int sampleSerialOrdinal = reader.GetOrdinal("SampleSequence");
            if (!reader.IsDBNull(sampleSerialOrdinal))
                resultReporting.SampleSequence = reader.GetInt32(sampleSerialOrdinal);

            int sampleIDOrdinal = reader.GetOrdinal("SampleID");
            if (!reader.IsDBNull(sampleIDOrdinal))
                resultReporting.SampleID = reader.GetInt64(sampleIDOrdinal);

            int significantFigureOrdinal = reader.GetOrdinal("SignificantFigure");
            if (!reader.IsDBNull(significantFigureOrdinal))
                resultReporting.SignificantFigure = reader.GetInt32(significantFigureOrdinal);

            int standardIDOrdinal = reader.GetOrdinal("StandardID");
            if (!reader.IsDBNull(standardIDOrdinal))
                resultReporting.StandardID = reader.GetInt32(standardIDOrdinal);

            int statusIDOrdinal = reader.GetOrdinal("StatusID");
            if (!reader.IsDBNull(statusIDOrdinal))
                resultReporting.StatusID = reader.GetInt32(statusIDOrdinal);

            int weightColumnOrdinal = reader.GetOrdinal("WeightColumn");
            if (!reader.IsDBNull(weightColumnOrdinal))
                resultReporting.WeightColumn = reader.GetString(weightColumnOrdinal);

            // FormatedEntry2 is read last and apart from FormatedEntry. Columns are looked up by
            // name, so their order in the result set does not matter.
            int formatedEntry2Ordinal = reader.GetOrdinal("FormatedEntry2");
            if (!reader.IsDBNull(formatedEntry2Ordinal))
                resultReporting.FormatedEntry2 = reader.GetString(formatedEntry2Ordinal);

            // The entity is returned even if every column was NULL, so a row of all NULLs yields
            // an entity that carries only its defaults.
            return resultReporting;
        }
        #endregion
    }
}
