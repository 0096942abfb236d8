/*
 * Builds one Result entity from the row the data reader is currently positioned on, copying each
 * named column into the property of the same name. Construct never calls Read, so the caller must
 * advance the reader first and call Construct once per row. The class holds no fields, so one
 * instance can serve every row. A NULL column leaves its property as a new Result has it, while a
 * column missing from the result set makes GetOrdinal throw, and then no entity is returned.
 */
using BraveNor.LIMS.DAL.BusinessEntities;
using System;
using Microsoft.Practices.EnterpriseLibrary.Data;
using System.Data.SqlClient;
using System.Data;
using System.Data.Common;

namespace BraveNor.LIMS.DAL.DataAccess 
{
	/// <summary>
	/// DB
	/// </summary>
	public class CreateAndGetResultsFactory : IDomainObjectFactory<Result>
	{

		/// <summary>
		/// Provides construction of ResultTable domain entity with contents of single row from the SqlDataReader.
		/// Implements IDomainObjectFactory
		/// </summary>
		/// <param name="reader"> Provides sql row iteration functionality</param>
		/// <returns>Fully constructed Entity object.</returns>
		 public Result Construct( IDataReader reader )
		{
			// A fresh entity is made on each call, so no value from an earlier row can carry over
			// into this one when a column here is NULL.
			Result entity = new Result();
				// Columns are found by name rather than by position, so the query may return them
				// in any order and may carry extra columns. Every name read below must be present,
				// or GetOrdinal throws. The ordinal is looked up again on every call and is not
				// cached.
				int resultIDIndex = reader.GetOrdinal("ResultID");
				// The IsDBNull guard is needed because a typed getter such as GetInt64 throws on a
				// NULL value instead of returning a default. For example, a row whose ResultID is
				// NULL skips the assignment, and ResultID keeps its initial value.
				if(!reader.IsDBNull(resultIDIndex))
					entity.ResultID = reader.GetInt64(resultIDIndex);
			
				// This is GetInt32, where ResultID used GetInt64. SQL Server readers do not
				// convert between integer widths in their typed getters, so each getter must match
				// the column's declared type. Changing a column's type in the query means changing
				// its getter here too.
				int locationIDIndex = reader.GetOrdinal("LocationID");
				if(!reader.IsDBNull(locationIDIndex))
					entity.LocationID = reader.GetInt32(locationIDIndex);
			
				int jobIDIndex = reader.GetOrdinal("JobID");
				if(!reader.IsDBNull(jobIDIndex))
					entity.JobID = reader.GetInt64(jobIDIndex);
			
				int sampleIDIndex = reader.GetOrdinal("SampleID");
				if(!reader.IsDBNull(sampleIDIndex))
					entity.SampleID = reader.GetInt64(sampleIDIndex);
			
				int elementIDIndex = reader.GetOrdinal("ElementID");
				if(!reader.IsDBNull(elementIDIndex))
					entity.ElementID = reader.GetInt32(elementIDIndex);
			
				// String columns go through GetString. The NULL check still matters, because
				// GetString throws on NULL rather than returning null.
				int digestCodeIndex = reader.GetOrdinal("DigestCode");
				if(!reader.IsDBNull(digestCodeIndex))
					entity.DigestCode = reader.GetString(digestCodeIndex);
			
				int analysisCodeIndex = reader.GetOrdinal("AnalysisCode");
				if(!reader.IsDBNull(analysisCodeIndex))
					entity.AnalysisCode = reader.GetString(analysisCodeIndex);
			
				int elementSymbolIndex = reader.GetOrdinal("ElementSymbol");
				if(!reader.IsDBNull(elementSymbolIndex))
					entity.ElementSymbol = reader.GetString(elementSymbolIndex);
			
				// Entry is read with GetDecimal, so its column must be a decimal or numeric type;
				// a float column would fail the cast.
				int entryIndex = reader.GetOrdinal("Entry");
				if(!reader.IsDBNull(entryIndex))
					entity.Entry = reader.GetDecimal(entryIndex);
			
				int originalUnitIDIndex = reader.GetOrdinal("OriginalUnitID");
				if(!reader.IsDBNull(originalUnitIDIndex))
					entity.OriginalUnitID = reader.GetInt32(originalUnitIDIndex);
			
				int reportedUnitIDIndex = reader.GetOrdinal("ReportedUnitID");
				if(!reader.IsDBNull(reportedUnitIDIndex))
					entity.ReportedUnitID = reader.GetInt32(reportedUnitIDIndex);
			
				int formatedEntryIndex = reader.GetOrdinal("FormatedEntry");
				if(!reader.IsDBNull(formatedEntryIndex))
					entity.FormatedEntry = reader.GetString(formatedEntryIndex);
			
				int equationIDIndex = reader.GetOrdinal("EquationID");
				if(!reader.IsDBNull(equationIDIndex))
					entity.EquationID = reader.GetInt32(equationIDIndex);
			
				int elementNameIndex = reader.GetOrdinal("ElementName");
				if(!reader.IsDBNull(elementNameIndex))
					entity.ElementName = reader.GetString(elementNameIndex);
			
				int reportedNameIndex = reader.GetOrdinal("ReportedName");
				if(!reader.IsDBNull(reportedNameIndex))
					entity.ReportedName = reader.GetString(reportedNameIndex);
			
				// Bit columns are read with GetBoolean. A NULL bit leaves Reportable untouched
				// rather than being turned into false.
				int reportableIndex = reader.GetOrdinal("Reportable");
				if(!reader.IsDBNull(reportableIndex))
					entity.Reportable = reader.GetBoolean(reportableIndex);
			
				int detectionLimitIndex = reader.GetOrdinal("DetectionLimit");
				if(!reader.IsDBNull(detectionLimitIndex))
					entity.DetectionLimit = reader.GetString(detectionLimitIndex);
			
				int resultIncrementIndex = reader.GetOrdinal("ResultIncrement");
				if(!reader.IsDBNull(resultIncrementIndex))
					entity.ResultIncrement = reader.GetString(resultIncrementIndex);
			
				int significantFigureIndex = reader.GetOrdinal("SignificantFigure");
				if(!reader.IsDBNull(significantFigureIndex))
					entity.SignificantFigure = reader.GetInt32(significantFigureIndex);
			
				int printWorkSheetIndex = reader.GetOrdinal("PrintWorkSheet");
				if(!reader.IsDBNull(printWorkSheetIndex))
					entity.PrintWorkSheet = reader.GetBoolean(printWorkSheetIndex);
			
				int weightColumnIndex = reader.GetOrdinal("WeightColumn");
				if(!reader.IsDBNull(weightColumnIndex))
					entity.WeightColumn = reader.GetString(weightColumnIndex);
			
				int allowNegativesIndex = reader.GetOrdinal("AllowNegatives");
				if(!reader.IsDBNull(allowNegativesIndex))
					entity.AllowNegatives = reader.GetBoolean(allowNegativesIndex);
			
				int reportOrderIndex = reader.GetOrdinal("ReportOrder");
				if(!reader.IsDBNull(reportOrderIndex))
					entity.ReportOrder = reader.GetInt32(reportOrderIndex);
			
				int flagsIndex = reader.GetOrdinal("Flags");
				if(!reader.IsDBNull(flagsIndex))
					entity.Flags = reader.GetInt32(flagsIndex);
			
				int appliedEquationIndex = reader.GetOrdinal("AppliedEquation");
				if(!reader.IsDBNull(appliedEquationIndex))
					entity.AppliedEquation = reader.GetString(appliedEquationIndex);
			
				int statusIDIndex = reader.GetOrdinal("StatusID");
				if(!reader.IsDBNull(statusIDIndex))
					entity.StatusID = reader.GetInt32(statusIDIndex);
			
				// Audit timestamps are read with GetDateTime and stored as returned, with no time
				// zone adjustment made here.
				int lastUpdatedOnIndex = reader.GetOrdinal("LastUpdatedOn");
				if(!reader.IsDBNull(lastUpdatedOnIndex))
					entity.LastUpdatedOn = reader.GetDateTime(lastUpdatedOnIndex);
			
				int lastUpdatedByIndex = reader.GetOrdinal("LastUpdatedBy");
				if(!reader.IsDBNull(lastUpdatedByIndex))
					entity.LastUpdatedBy = reader.GetString(lastUpdatedByIndex);
			
				int createdOnIndex = reader.GetOrdinal("CreatedOn");
				if(!reader.IsDBNull(createdOnIndex))
					entity.CreatedOn = reader.GetDateTime(createdOnIndex);
			
				int createdByIndex = reader.GetOrdinal("CreatedBy");
				if(!reader.IsDBNull(createdByIndex))
					entity.CreatedBy = reader.GetString(createdByIndex);
			
				// OldResultID and TestID are read as 64-bit integers like ResultID, while
				// StandardID below is read as 32-bit.
				int oldResultIDIndex = reader.GetOrdinal("OldResultID");
				if(!reader.IsDBNull(oldResultIDIndex))
					entity.OldResultID = reader.GetInt64(oldResultIDIndex);
			
				int standardIDIndex = reader.GetOrdinal("StandardID");
				if(!reader.IsDBNull(standardIDIndex))
					entity.StandardID = reader.GetInt32(standardIDIndex);
			
				int instrumentRawDataIndex = reader.GetOrdinal("InstrumentRawData");
				if(!reader.IsDBNull(instrumentRawDataIndex))
					entity.InstrumentRawData = reader.GetDecimal(instrumentRawDataIndex);
			
				int instrumentRawDataUnitIndex = reader.GetOrdinal("InstrumentRawDataUnit");
				if(!reader.IsDBNull(instrumentRawDataUnitIndex))
					entity.InstrumentRawDataUnit = reader.GetString(instrumentRawDataUnitIndex);
			
				int testIDIndex = reader.GetOrdinal("TestID");
				if(!reader.IsDBNull(testIDIndex))
					entity.TestID = reader.GetInt64(testIDIndex);
			
				int catchWeightIndex = reader.GetOrdinal("CatchWeight");
				if(!reader.IsDBNull(catchWeightIndex))
					entity.CatchWeight = reader.GetDecimal(catchWeightIndex);
			
				// The Rep-prefixed columns from here on mostly mirror unprefixed ones above in
				// getter type and use the same NULL-guard pattern. For example, RepDetectionLimit
				// is read with GetString as DetectionLimit is, and RepEntry with GetDecimal as
				// Entry is.
				int repDetectionLimitIndex = reader.GetOrdinal("RepDetectionLimit");
				if(!reader.IsDBNull(repDetectionLimitIndex))
					entity.RepDetectionLimit = reader.GetString(repDetectionLimitIndex);
			
				int repResultIncrementIndex = reader.GetOrdinal("RepResultIncrement");
				if(!reader.IsDBNull(repResultIncrementIndex))
					entity.RepResultIncrement = reader.GetString(repResultIncrementIndex);
			
				int repSignificantFigureIndex = reader.GetOrdinal("RepSignificantFigure");
				if(!reader.IsDBNull(repSignificantFigureIndex))
					entity.RepSignificantFigure = reader.GetInt32(repSignificantFigureIndex);
			
				int repUnitIDIndex = reader.GetOrdinal("RepUnitID");
				if(!reader.IsDBNull(repUnitIDIndex))
					entity.RepUnitID = reader.GetInt32(repUnitIDIndex);
			
				int repReportedNameIndex = reader.GetOrdinal("RepReportedName");
				if(!reader.IsDBNull(repReportedNameIndex))
					entity.RepReportedName = reader.GetString(repReportedNameIndex);
			
				int repEntryIndex = reader.GetOrdinal("RepEntry");
				if(!reader.IsDBNull(repEntryIndex))
					entity.RepEntry = reader.GetDecimal(repEntryIndex);
			
				int repFormatedEntryIndex = reader.GetOrdinal("RepFormatedEntry");
				if(!reader.IsDBNull(repFormatedEntryIndex))
					entity.RepFormatedEntry = reader.GetString(repFormatedEntryIndex);
			
				int displayFormatIndex = reader.GetOrdinal("DisplayFormat");
				if(!reader.IsDBNull(displayFormatIndex))
					entity.DisplayFormat = reader.GetString(displayFormatIndex);
			
				int reportedFormatIndex = reader.GetOrdinal("ReportedFormat");
				if(!reader.IsDBNull(reportedFormatIndex))
					entity.ReportedFormat = reader.GetString(reportedFormatIndex);
			
				int equationTextIndex = reader.GetOrdinal("EquationText");
				if(!reader.IsDBNull(equationTextIndex))
					entity.EquationText = reader.GetString(equationTextIndex);
			
				int minDLIndex = reader.GetOrdinal("MinDL");
				if(!reader.IsDBNull(minDLIndex))
					entity.MinDL = reader.GetString(minDLIndex);
			
				int minDLDisplayIndex = reader.GetOrdinal("MinDLDisplay");
				if(!reader.IsDBNull(minDLDisplayIndex))
					entity.MinDLDisplay = reader.GetString(minDLDisplayIndex);
			
				int maxDLIndex = reader.GetOrdinal("MaxDL");
				if(!reader.IsDBNull(maxDLIndex))
					entity.MaxDL = reader.GetString(maxDLIndex);
			
				int maxDLDisplayIndex = reader.GetOrdinal("MaxDLDisplay");
				if(!reader.IsDBNull(maxDLDisplayIndex))
					entity.MaxDLDisplay = reader.GetString(maxDLDisplayIndex);
			
				// WorksheetOrder is the one field read with GetInt16, so its column must be a
				// smallint; reading it as Int32 would throw.
				int worksheetOrderIndex = reader.GetOrdinal("WorksheetOrder");
				if(!reader.IsDBNull(worksheetOrderIndex))
					entity.WorksheetOrder = reader.GetInt16(worksheetOrderIndex);
			
			// The entity is returned even when every column was NULL, and in that case it equals a
			// newly constructed Result.
			return entity;
		}
	}
}
