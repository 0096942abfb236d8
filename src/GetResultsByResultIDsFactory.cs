/*
 * Builds one Result from the reader's current row. Construct finds each column by name. It skips
 * any column holding a database null and copies every other value into the matching Result
 * property, using a getter of fixed type. The method never calls Read, so the caller owns the
 * reader and moves it from row to row. Compared with
 * GetResultsBySampleIDsAndSuiteIDsAndElementSymbolsFactory, it additionally expects an RCOUNT
 * column and copies it into RCount.
 */
using BraveNor.LIMS.DAL.BusinessEntities;
using BraveNor.LIMS.DAL.DataAccess;
using System;
using System.Data;
using System.Text;

namespace Bravenor.LIMS.DAL.DataAccess
{
	/// <summary>
	/// The class has no fields, so one instance keeps no state between rows and can be reused for
	/// every row of a result set.
	/// </summary>
	internal sealed class GetResultsByResultIDsFactory : IDomainObjectFactory<BraveNor.LIMS.DAL.BusinessEntities.Result>
	{

		/// <summary>
		/// Each call returns a new Result. Every column named below must be present in the result
		/// set, because GetOrdinal fails on an unknown name before the null check runs. A column
		/// that is present but null leaves its property as the Result constructor set it. Ordinals
		/// are looked up on every call, so the column order in the query does not matter; only the
		/// names do.
		/// </summary>
		public BraveNor.LIMS.DAL.BusinessEntities.Result Construct(IDataReader reader)
		{
			BraveNor.LIMS.DAL.BusinessEntities.Result domainObject = new BraveNor.LIMS.DAL.BusinessEntities.Result();
			// RCOUNT is read first and is the only upper-case name here. A null leaves RCount at
			// its initial value instead of setting it to zero.
			int rCountIndex = reader.GetOrdinal("RCOUNT");
			// The IsDBNull guard must come before the read because the typed getters throw on a
			// null value. The same guard-then-read pair repeats for every column below.
			if ((reader.IsDBNull(rCountIndex) == false))
			{
				domainObject.RCount = reader.GetInt32(rCountIndex);
			}
			// IDs come in two widths. ResultID, JobID, SampleID, OldResultID and TestID are read
			// as 64-bit integers. LocationID, ElementID and the unit, equation, status and
			// standard IDs are read as 32-bit integers. In common providers, a getter whose width
			// differs from the column's type raises an invalid cast instead of converting the
			// value.
			int resultIDIndex = reader.GetOrdinal("ResultID");
			if ((reader.IsDBNull(resultIDIndex) == false))
			{
				domainObject.ResultID = reader.GetInt64(resultIDIndex);
			}
			int locationIDIndex = reader.GetOrdinal("LocationID");
			if ((reader.IsDBNull(locationIDIndex) == false))
			{
				domainObject.LocationID = reader.GetInt32(locationIDIndex);
			}
			int jobIDIndex = reader.GetOrdinal("JobID");
			if ((reader.IsDBNull(jobIDIndex) == false))
			{
				domainObject.JobID = reader.GetInt64(jobIDIndex);
			}
			int sampleIDIndex = reader.GetOrdinal("SampleID");
			if ((reader.IsDBNull(sampleIDIndex) == false))
			{
				domainObject.SampleID = reader.GetInt64(sampleIDIndex);
			}
			int elementIDIndex = reader.GetOrdinal("ElementID");
			if ((reader.IsDBNull(elementIDIndex) == false))
			{
				domainObject.ElementID = reader.GetInt32(elementIDIndex);
			}
			int digestCodeIndex = reader.GetOrdinal("DigestCode");
			if ((reader.IsDBNull(digestCodeIndex) == false))
			{
				domainObject.DigestCode = reader.GetString(digestCodeIndex);
			}
			int analysisCodeIndex = reader.GetOrdinal("AnalysisCode");
			if ((reader.IsDBNull(analysisCodeIndex) == false))
			{
				domainObject.AnalysisCode = reader.GetString(analysisCodeIndex);
			}
			int elementSymbolIndex = reader.GetOrdinal("ElementSymbol");
			if ((reader.IsDBNull(elementSymbolIndex) == false))
			{
				domainObject.ElementSymbol = reader.GetString(elementSymbolIndex);
			}
			// Entry is read with GetDecimal, so the column must be decimal or numeric.
			// FormatedEntry, read further down, is a separate string, and neither value is derived
			// from the other here.
			int entryIndex = reader.GetOrdinal("Entry");
			if ((reader.IsDBNull(entryIndex) == false))
			{
				domainObject.Entry = reader.GetDecimal(entryIndex);
			}
			int originalUnitIDIndex = reader.GetOrdinal("OriginalUnitID");
			if ((reader.IsDBNull(originalUnitIDIndex) == false))
			{
				domainObject.OriginalUnitID = reader.GetInt32(originalUnitIDIndex);
			}
			int reportedUnitIDIndex = reader.GetOrdinal("ReportedUnitID");
			if ((reader.IsDBNull(reportedUnitIDIndex) == false))
			{
				domainObject.ReportedUnitID = reader.GetInt32(reportedUnitIDIndex);
			}
			int formatedEntryIndex = reader.GetOrdinal("FormatedEntry");
			if ((reader.IsDBNull(formatedEntryIndex) == false))
			{
				domainObject.FormatedEntry = reader.GetString(formatedEntryIndex);
			}
			int equationIDIndex = reader.GetOrdinal("EquationID");
			if ((reader.IsDBNull(equationIDIndex) == false))
			{
				domainObject.EquationID = reader.GetInt32(equationIDIndex);
			}
			int elementNameIndex = reader.GetOrdinal("ElementName");
			if ((reader.IsDBNull(elementNameIndex) == false))
			{
				domainObject.ElementName = reader.GetString(elementNameIndex);
			}
			int reportedNameIndex = reader.GetOrdinal("ReportedName");
			if ((reader.IsDBNull(reportedNameIndex) == false))
			{
				domainObject.ReportedName = reader.GetString(reportedNameIndex);
			}
			// Reportable, PrintWorkSheet and AllowNegatives are read with GetBoolean, which
			// expects a bit column. A stored null is skipped here, not turned into false.
			int reportableIndex = reader.GetOrdinal("Reportable");
			if ((reader.IsDBNull(reportableIndex) == false))
			{
				domainObject.Reportable = reader.GetBoolean(reportableIndex);
			}
			// DetectionLimit and ResultIncrement are read as strings, not numbers, so any numeric
			// parsing of them happens outside this method.
			int detectionLimitIndex = reader.GetOrdinal("DetectionLimit");
			if ((reader.IsDBNull(detectionLimitIndex) == false))
			{
				domainObject.DetectionLimit = reader.GetString(detectionLimitIndex);
			}
			int resultIncrementIndex = reader.GetOrdinal("ResultIncrement");
			if ((reader.IsDBNull(resultIncrementIndex) == false))
			{
				domainObject.ResultIncrement = reader.GetString(resultIncrementIndex);
			}
			int significantFigureIndex = reader.GetOrdinal("SignificantFigure");
			if ((reader.IsDBNull(significantFigureIndex) == false))
			{
				domainObject.SignificantFigure = reader.GetInt32(significantFigureIndex);
			}
			int printWorkSheetIndex = reader.GetOrdinal("PrintWorkSheet");
			if ((reader.IsDBNull(printWorkSheetIndex) == false))
			{
				domainObject.PrintWorkSheet = reader.GetBoolean(printWorkSheetIndex);
			}
			int weightColumnIndex = reader.GetOrdinal("WeightColumn");
			if ((reader.IsDBNull(weightColumnIndex) == false))
			{
				domainObject.WeightColumn = reader.GetString(weightColumnIndex);
			}
			int allowNegativesIndex = reader.GetOrdinal("AllowNegatives");
			if ((reader.IsDBNull(allowNegativesIndex) == false))
			{
				domainObject.AllowNegatives = reader.GetBoolean(allowNegativesIndex);
			}
			int reportOrderIndex = reader.GetOrdinal("ReportOrder");
			if ((reader.IsDBNull(reportOrderIndex) == false))
			{
				domainObject.ReportOrder = reader.GetInt32(reportOrderIndex);
			}
			// Flags is copied as a raw 32-bit integer; no individual bits are separated here.
			int flagsIndex = reader.GetOrdinal("Flags");
			if ((reader.IsDBNull(flagsIndex) == false))
			{
				domainObject.Flags = reader.GetInt32(flagsIndex);
			}
			int appliedEquationIndex = reader.GetOrdinal("AppliedEquation");
			if ((reader.IsDBNull(appliedEquationIndex) == false))
			{
				domainObject.AppliedEquation = reader.GetString(appliedEquationIndex);
			}
			int statusIDIndex = reader.GetOrdinal("StatusID");
			if ((reader.IsDBNull(statusIDIndex) == false))
			{
				domainObject.StatusID = reader.GetInt32(statusIDIndex);
			}
			// The audit columns (LastUpdatedOn, LastUpdatedBy, CreatedOn, CreatedBy) are copied as
			// stored, and the dates get no time-zone adjustment here.
			int lastUpdatedOnIndex = reader.GetOrdinal("LastUpdatedOn");
			if ((reader.IsDBNull(lastUpdatedOnIndex) == false))
			{
				domainObject.LastUpdatedOn = reader.GetDateTime(lastUpdatedOnIndex);
			}
			int lastUpdatedByIndex = reader.GetOrdinal("LastUpdatedBy");
			if ((reader.IsDBNull(lastUpdatedByIndex) == false))
			{
				domainObject.LastUpdatedBy = reader.GetString(lastUpdatedByIndex);
			}
			int createdOnIndex = reader.GetOrdinal("CreatedOn");
			if ((reader.IsDBNull(createdOnIndex) == false))
			{
				domainObject.CreatedOn = reader.GetDateTime(createdOnIndex);
			}
			int createdByIndex = reader.GetOrdinal("CreatedBy");
			if ((reader.IsDBNull(createdByIndex) == false))
			{
				domainObject.CreatedBy = reader.GetString(createdByIndex);
			}
			int oldResultIDIndex = reader.GetOrdinal("OldResultID");
			if ((reader.IsDBNull(oldResultIDIndex) == false))
			{
				domainObject.OldResultID = reader.GetInt64(oldResultIDIndex);
			}
			int standardIDIndex = reader.GetOrdinal("StandardID");
			if ((reader.IsDBNull(standardIDIndex) == false))
			{
				domainObject.StandardID = reader.GetInt32(standardIDIndex);
			}
			// InstrumentRawData is a decimal whose unit is held separately in the
			// InstrumentRawDataUnit string. Both are copied as stored, with no unit conversion.
			int instrumentRawDataIndex = reader.GetOrdinal("InstrumentRawData");
			if ((reader.IsDBNull(instrumentRawDataIndex) == false))
			{
				domainObject.InstrumentRawData = reader.GetDecimal(instrumentRawDataIndex);
			}
			int instrumentRawDataUnitIndex = reader.GetOrdinal("InstrumentRawDataUnit");
			if ((reader.IsDBNull(instrumentRawDataUnitIndex) == false))
			{
				domainObject.InstrumentRawDataUnit = reader.GetString(instrumentRawDataUnitIndex);
			}
			int testIDIndex = reader.GetOrdinal("TestID");
			if ((reader.IsDBNull(testIDIndex) == false))
			{
				domainObject.TestID = reader.GetInt64(testIDIndex);
			}
			int catchWeightIndex = reader.GetOrdinal("CatchWeight");
			if ((reader.IsDBNull(catchWeightIndex) == false))
			{
				domainObject.CatchWeight = reader.GetDecimal(catchWeightIndex);
			}
			// The Rep-prefixed columns mirror DetectionLimit, ResultIncrement, SignificantFigure,
			// the unit, the name, Entry and FormatedEntry with their own values. Each one is
			// copied independently, so a null Rep column does not fall back to its non-Rep
			// counterpart.
			int repDetectionLimitIndex = reader.GetOrdinal("RepDetectionLimit");
			if ((reader.IsDBNull(repDetectionLimitIndex) == false))
			{
				domainObject.RepDetectionLimit = reader.GetString(repDetectionLimitIndex);
			}
			int repResultIncrementIndex = reader.GetOrdinal("RepResultIncrement");
			if ((reader.IsDBNull(repResultIncrementIndex) == false))
			{
				domainObject.RepResultIncrement = reader.GetString(repResultIncrementIndex);
			}
			int repSignificantFigureIndex = reader.GetOrdinal("RepSignificantFigure");
			if ((reader.IsDBNull(repSignificantFigureIndex) == false))
			{
				domainObject.RepSignificantFigure = reader.GetInt32(repSignificantFigureIndex);
			}
			int repUnitIDIndex = reader.GetOrdinal("RepUnitID");
			if ((reader.IsDBNull(repUnitIDIndex) == false))
			{
				domainObject.RepUnitID = reader.GetInt32(repUnitIDIndex);
			}
			int repReportedNameIndex = reader.GetOrdinal("RepReportedName");
			if ((reader.IsDBNull(repReportedNameIndex) == false))
			{
				domainObject.RepReportedName = reader.GetString(repReportedNameIndex);
			}
			int repEntryIndex = reader.GetOrdinal("RepEntry");
			if ((reader.IsDBNull(repEntryIndex) == false))
			{
				domainObject.RepEntry = reader.GetDecimal(repEntryIndex);
			}
			int repFormatedEntryIndex = reader.GetOrdinal("RepFormatedEntry");
			if ((reader.IsDBNull(repFormatedEntryIndex) == false))
			{
				domainObject.RepFormatedEntry = reader.GetString(repFormatedEntryIndex);
			}
			int displayFormatIndex = reader.GetOrdinal("DisplayFormat");
			if ((reader.IsDBNull(displayFormatIndex) == false))
			{
				domainObject.DisplayFormat = reader.GetString(displayFormatIndex);
			}
			int reportedFormatIndex = reader.GetOrdinal("ReportedFormat");
			if ((reader.IsDBNull(reportedFormatIndex) == false))
			{
				domainObject.ReportedFormat = reader.GetString(reportedFormatIndex);
			}
			int equationTextIndex = reader.GetOrdinal("EquationText");
			if ((reader.IsDBNull(equationTextIndex) == false))
			{
				domainObject.EquationText = reader.GetString(equationTextIndex);
			}
			// MinDL, MinDLDisplay, MaxDL and MaxDLDisplay are four independent strings. Loading
			// does not compare the minimum with the maximum.
			int minDLIndex = reader.GetOrdinal("MinDL");
			if ((reader.IsDBNull(minDLIndex) == false))
			{
				domainObject.MinDL = reader.GetString(minDLIndex);
			}
			int minDLDisplayIndex = reader.GetOrdinal("MinDLDisplay");
			if ((reader.IsDBNull(minDLDisplayIndex) == false))
			{
				domainObject.MinDLDisplay = reader.GetString(minDLDisplayIndex);
			}
			int maxDLIndex = reader.GetOrdinal("MaxDL");
			if ((reader.IsDBNull(maxDLIndex) == false))
			{
				domainObject.MaxDL = reader.GetString(maxDLIndex);
			}
			int maxDLDisplayIndex = reader.GetOrdinal("MaxDLDisplay");
			if ((reader.IsDBNull(maxDLDisplayIndex) == false))
			{
				domainObject.MaxDLDisplay = reader.GetString(maxDLDisplayIndex);
			}
			// WorksheetOrder is the only column read with GetInt16, so its column must be a 16-bit
			// integer type; a 32-bit column would fail the cast rather than be narrowed.
			int worksheetOrderIndex = reader.GetOrdinal("WorksheetOrder");
			if ((reader.IsDBNull(worksheetOrderIndex) == false))
			{
				domainObject.WorksheetOrder = reader.GetInt16(worksheetOrderIndex);
			}
			// The returned object belongs to the caller, and the reader is still on the same row.
			return domainObject;
		}
	}
}
