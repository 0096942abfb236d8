/*
 * Builds a Result from the current row of a data reader, copying fifty-two columns by name into
 * the properties of the same name. Each column is looked up, skipped when it holds a database
 * NULL, and otherwise read with the getter for its exact type. The result set must therefore carry
 * every name, and every column must keep the type used here. Construct covers one row and never
 * calls Read, so stepping through rows and disposing the reader happen elsewhere.
 */
using System;
using System.Data;

using Microsoft.Practices.EnterpriseLibrary.Data;

using BraveNor.LIMS.DAL.BusinessEntities;

namespace BraveNor.LIMS.DAL.DataAccess
{
	/// <summary>
	/// Stateless, so one instance can be reused for every row the procedure returns.
	/// </summary>
	internal class ProcessManyResultXMLFactory : IDomainObjectFactory<Result>
	{
		#region IDomainObjectFactory Members

		/// <summary>
		/// Constructs the domain object from current row in database reader.
		/// </summary>
		/// <param name="reader">The reader.</param>
		/// <returns></returns>
		public Result Construct(IDataReader reader)
		{
			// A new Result is created per call; a NULL column leaves its property at whatever a
			// freshly constructed Result holds.
			Result returnProcessManyResultXML = new Result();

			// ResultID, JobID, SampleID, OldResultID and TestID are read as 64-bit integers;
			// LocationID, ElementID, EquationID, StatusID, StandardID and the unit IDs are read as
			// 32-bit. Changing a column's width in the procedure makes its typed getter fail
			// instead of converting.
			int ordResultID = reader.GetOrdinal("ResultID");
			if (!reader.IsDBNull(ordResultID))
			{
				returnProcessManyResultXML.ResultID = reader.GetInt64(ordResultID);
			}

			int ordLocationID = reader.GetOrdinal("LocationID");
			if (!reader.IsDBNull(ordLocationID))
			{
				returnProcessManyResultXML.LocationID = reader.GetInt32(ordLocationID);
			}

			int ordJobID = reader.GetOrdinal("JobID");
			if (!reader.IsDBNull(ordJobID))
			{
				returnProcessManyResultXML.JobID = reader.GetInt64(ordJobID);
			}

			int ordSampleID = reader.GetOrdinal("SampleID");
			if (!reader.IsDBNull(ordSampleID))
			{
				returnProcessManyResultXML.SampleID = reader.GetInt64(ordSampleID);
			}

			int ordElementID = reader.GetOrdinal("ElementID");
			if (!reader.IsDBNull(ordElementID))
			{
				returnProcessManyResultXML.ElementID = reader.GetInt32(ordElementID);
			}

			int ordDigestCode = reader.GetOrdinal("DigestCode");
			if (!reader.IsDBNull(ordDigestCode))
			{
				returnProcessManyResultXML.DigestCode = reader.GetString(ordDigestCode);
			}

			int ordAnalysisCode = reader.GetOrdinal("AnalysisCode");
			if (!reader.IsDBNull(ordAnalysisCode))
			{
				returnProcessManyResultXML.AnalysisCode = reader.GetString(ordAnalysisCode);
			}

			int ordElementSymbol = reader.GetOrdinal("ElementSymbol");
			if (!reader.IsDBNull(ordElementSymbol))
			{
				returnProcessManyResultXML.ElementSymbol = reader.GetString(ordElementSymbol);
			}

			int ordEntry = reader.GetOrdinal("Entry");
			if (!reader.IsDBNull(ordEntry))
			{
				// Entry is read as a decimal, while FormatedEntry further down is read as a
				// string. Each is copied as stored, with no formatting or conversion done here.
				returnProcessManyResultXML.Entry = reader.GetDecimal(ordEntry);
			}

			int ordOriginalUnitID = reader.GetOrdinal("OriginalUnitID");
			if (!reader.IsDBNull(ordOriginalUnitID))
			{
				returnProcessManyResultXML.OriginalUnitID = reader.GetInt32(ordOriginalUnitID);
			}

			int ordReportedUnitID = reader.GetOrdinal("ReportedUnitID");
			if (!reader.IsDBNull(ordReportedUnitID))
			{
				returnProcessManyResultXML.ReportedUnitID = reader.GetInt32(ordReportedUnitID);
			}

			int ordFormatedEntry = reader.GetOrdinal("FormatedEntry");
			if (!reader.IsDBNull(ordFormatedEntry))
			{
				returnProcessManyResultXML.FormatedEntry = reader.GetString(ordFormatedEntry);
			}

			int ordEquationID = reader.GetOrdinal("EquationID");
			if (!reader.IsDBNull(ordEquationID))
			{
				returnProcessManyResultXML.EquationID = reader.GetInt32(ordEquationID);
			}

			int ordElementName = reader.GetOrdinal("ElementName");
			if (!reader.IsDBNull(ordElementName))
			{
				returnProcessManyResultXML.ElementName = reader.GetString(ordElementName);
			}

			int ordReportedName = reader.GetOrdinal("ReportedName");
			if (!reader.IsDBNull(ordReportedName))
			{
				returnProcessManyResultXML.ReportedName = reader.GetString(ordReportedName);
			}

			int ordReportable = reader.GetOrdinal("Reportable");
			if (!reader.IsDBNull(ordReportable))
			{
				// Reportable, PrintWorkSheet and AllowNegatives are read with GetBoolean, so their
				// columns must be boolean-typed in the result set; an integer 0 or 1 column would
				// make the getter fail.
				returnProcessManyResultXML.Reportable = reader.GetBoolean(ordReportable);
			}

			int ordDetectionLimit = reader.GetOrdinal("DetectionLimit");
			if (!reader.IsDBNull(ordDetectionLimit))
			{
				// DetectionLimit and ResultIncrement are strings, not numbers, as are MinDL, MaxDL
				// and their Display variants further down. Any numeric use of them has to parse
				// the text.
				returnProcessManyResultXML.DetectionLimit = reader.GetString(ordDetectionLimit);
			}

			int ordResultIncrement = reader.GetOrdinal("ResultIncrement");
			if (!reader.IsDBNull(ordResultIncrement))
			{
				returnProcessManyResultXML.ResultIncrement = reader.GetString(ordResultIncrement);
			}

			int ordSignificantFigure = reader.GetOrdinal("SignificantFigure");
			if (!reader.IsDBNull(ordSignificantFigure))
			{
				// SignificantFigure is a 32-bit integer, as is ReportOrder; WorksheetOrder near
				// the end is the one 16-bit column.
				returnProcessManyResultXML.SignificantFigure = reader.GetInt32(ordSignificantFigure);
			}

			int ordPrintWorkSheet = reader.GetOrdinal("PrintWorkSheet");
			if (!reader.IsDBNull(ordPrintWorkSheet))
			{
				returnProcessManyResultXML.PrintWorkSheet = reader.GetBoolean(ordPrintWorkSheet);
			}

			int ordWeightColumn = reader.GetOrdinal("WeightColumn");
			if (!reader.IsDBNull(ordWeightColumn))
			{
				returnProcessManyResultXML.WeightColumn = reader.GetString(ordWeightColumn);
			}

			int ordAllowNegatives = reader.GetOrdinal("AllowNegatives");
			if (!reader.IsDBNull(ordAllowNegatives))
			{
				returnProcessManyResultXML.AllowNegatives = reader.GetBoolean(ordAllowNegatives);
			}

			int ordReportOrder = reader.GetOrdinal("ReportOrder");
			if (!reader.IsDBNull(ordReportOrder))
			{
				returnProcessManyResultXML.ReportOrder = reader.GetInt32(ordReportOrder);
			}

			int ordFlags = reader.GetOrdinal("Flags");
			if (!reader.IsDBNull(ordFlags))
			{
				// Flags is copied as a raw 32-bit integer; no individual bits are interpreted
				// here.
				returnProcessManyResultXML.Flags = reader.GetInt32(ordFlags);
			}

			int ordAppliedEquation = reader.GetOrdinal("AppliedEquation");
			if (!reader.IsDBNull(ordAppliedEquation))
			{
				returnProcessManyResultXML.AppliedEquation = reader.GetString(ordAppliedEquation);
			}

			int ordStatusID = reader.GetOrdinal("StatusID");
			if (!reader.IsDBNull(ordStatusID))
			{
				returnProcessManyResultXML.StatusID = reader.GetInt32(ordStatusID);
			}

			// Here the audit columns come updated-then-created, the reverse of the SampleBlend
			// factories. Each is found by name, so the order has no effect.
			int ordLastUpdatedOn = reader.GetOrdinal("LastUpdatedOn");
			if (!reader.IsDBNull(ordLastUpdatedOn))
			{
				returnProcessManyResultXML.LastUpdatedOn = reader.GetDateTime(ordLastUpdatedOn);
			}

			int ordLastUpdatedBy = reader.GetOrdinal("LastUpdatedBy");
			if (!reader.IsDBNull(ordLastUpdatedBy))
			{
				returnProcessManyResultXML.LastUpdatedBy = reader.GetString(ordLastUpdatedBy);
			}

			int ordCreatedOn = reader.GetOrdinal("CreatedOn");
			if (!reader.IsDBNull(ordCreatedOn))
			{
				returnProcessManyResultXML.CreatedOn = reader.GetDateTime(ordCreatedOn);
			}

			int ordCreatedBy = reader.GetOrdinal("CreatedBy");
			if (!reader.IsDBNull(ordCreatedBy))
			{
				returnProcessManyResultXML.CreatedBy = reader.GetString(ordCreatedBy);
			}

			int ordOldResultID = reader.GetOrdinal("OldResultID");
			if (!reader.IsDBNull(ordOldResultID))
			{
				returnProcessManyResultXML.OldResultID = reader.GetInt64(ordOldResultID);
			}

			int ordStandardID = reader.GetOrdinal("StandardID");
			if (!reader.IsDBNull(ordStandardID))
			{
				returnProcessManyResultXML.StandardID = reader.GetInt32(ordStandardID);
			}

			int ordInstrumentRawData = reader.GetOrdinal("InstrumentRawData");
			if (!reader.IsDBNull(ordInstrumentRawData))
			{
				// InstrumentRawData and CatchWeight are decimals, while InstrumentRawDataUnit is
				// read as text rather than as a unit ID.
				returnProcessManyResultXML.InstrumentRawData = reader.GetDecimal(ordInstrumentRawData);
			}

			int ordInstrumentRawDataUnit = reader.GetOrdinal("InstrumentRawDataUnit");
			if (!reader.IsDBNull(ordInstrumentRawDataUnit))
			{
				returnProcessManyResultXML.InstrumentRawDataUnit = reader.GetString(ordInstrumentRawDataUnit);
			}

			int ordTestID = reader.GetOrdinal("TestID");
			if (!reader.IsDBNull(ordTestID))
			{
				returnProcessManyResultXML.TestID = reader.GetInt64(ordTestID);
			}

			int ordCatchWeight = reader.GetOrdinal("CatchWeight");
			if (!reader.IsDBNull(ordCatchWeight))
			{
				returnProcessManyResultXML.CatchWeight = reader.GetDecimal(ordCatchWeight);
			}

			// The Rep-prefixed columns parallel DetectionLimit, ResultIncrement,
			// SignificantFigure, a unit ID, ReportedName, Entry and FormatedEntry, using the same
			// getter types. Each value is read from its own column, so neither member of a pair is
			// derived from the other here.
			int ordRepDetectionLimit = reader.GetOrdinal("RepDetectionLimit");
			if (!reader.IsDBNull(ordRepDetectionLimit))
			{
				returnProcessManyResultXML.RepDetectionLimit = reader.GetString(ordRepDetectionLimit);
			}

			int ordRepResultIncrement = reader.GetOrdinal("RepResultIncrement");
			if (!reader.IsDBNull(ordRepResultIncrement))
			{
				returnProcessManyResultXML.RepResultIncrement = reader.GetString(ordRepResultIncrement);
			}

			int ordRepSignificantFigure = reader.GetOrdinal("RepSignificantFigure");
			if (!reader.IsDBNull(ordRepSignificantFigure))
			{
				returnProcessManyResultXML.RepSignificantFigure = reader.GetInt32(ordRepSignificantFigure);
			}

			int ordRepUnitID = reader.GetOrdinal("RepUnitID");
			if (!reader.IsDBNull(ordRepUnitID))
			{
				returnProcessManyResultXML.RepUnitID = reader.GetInt32(ordRepUnitID);
			}

			int ordRepReportedName = reader.GetOrdinal("RepReportedName");
			if (!reader.IsDBNull(ordRepReportedName))
			{
				returnProcessManyResultXML.RepReportedName = reader.GetString(ordRepReportedName);
			}

			int ordRepEntry = reader.GetOrdinal("RepEntry");
			if (!reader.IsDBNull(ordRepEntry))
			{
				returnProcessManyResultXML.RepEntry = reader.GetDecimal(ordRepEntry);
			}

			int ordRepFormatedEntry = reader.GetOrdinal("RepFormatedEntry");
			if (!reader.IsDBNull(ordRepFormatedEntry))
			{
				returnProcessManyResultXML.RepFormatedEntry = reader.GetString(ordRepFormatedEntry);
			}

			int ordDisplayFormat = reader.GetOrdinal("DisplayFormat");
			if (!reader.IsDBNull(ordDisplayFormat))
			{
				returnProcessManyResultXML.DisplayFormat = reader.GetString(ordDisplayFormat);
			}

			int ordReportedFormat = reader.GetOrdinal("ReportedFormat");
			if (!reader.IsDBNull(ordReportedFormat))
			{
				returnProcessManyResultXML.ReportedFormat = reader.GetString(ordReportedFormat);
			}

			int ordEquationText = reader.GetOrdinal("EquationText");
			if (!reader.IsDBNull(ordEquationText))
			{
				returnProcessManyResultXML.EquationText = reader.GetString(ordEquationText);
			}

			int ordMinDLDisplay = reader.GetOrdinal("MinDLDisplay");
			if (!reader.IsDBNull(ordMinDLDisplay))
			{
				returnProcessManyResultXML.MinDLDisplay = reader.GetString(ordMinDLDisplay);
			}

			int ordMaxDLDisplay = reader.GetOrdinal("MaxDLDisplay");
			if (!reader.IsDBNull(ordMaxDLDisplay))
			{
				returnProcessManyResultXML.MaxDLDisplay = reader.GetString(ordMaxDLDisplay);
			}

			int ordMinDL = reader.GetOrdinal("MinDL");
			if (!reader.IsDBNull(ordMinDL))
			{
				returnProcessManyResultXML.MinDL = reader.GetString(ordMinDL);
			}

			int ordMaxDL = reader.GetOrdinal("MaxDL");
			if (!reader.IsDBNull(ordMaxDL))
			{
				returnProcessManyResultXML.MaxDL = reader.GetString(ordMaxDL);
			}

			int ordWorksheetOrder = reader.GetOrdinal("WorksheetOrder");
			if (!reader.IsDBNull(ordWorksheetOrder))
			{
				// GetInt16 needs a 16-bit integer column; a 32-bit column would not be narrowed
				// but would make the read fail.
				returnProcessManyResultXML.WorksheetOrder = reader.GetInt16(ordWorksheetOrder);
			}

			int ordActionRequired = reader.GetOrdinal("ActionRequired");
			if (!reader.IsDBNull(ordActionRequired))
			{
				returnProcessManyResultXML.ActionRequired = reader.GetString(ordActionRequired);
			}

			// By this point all fifty-two columns have been visited, so a single missing name
			// anywhere above means no Result is returned for the row.
			return returnProcessManyResultXML;
		}

		#endregion
	}
}
