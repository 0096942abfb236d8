/*
 * Builds a Result entity from the current row of a data reader. It reads the same column names,
 * with the same typed getters, as GetAllFromResultFactory. Each column is located by name, skipped
 * when it holds a database null, and otherwise copied into the matching property, so nulls leave
 * the new entity's defaults in place. The reader must already be positioned on a row, and this
 * method does not move it.
 */
using System;
using System.Data;
using System.Data.Common;

using Microsoft.Practices.EnterpriseLibrary.Data;

using BraveNor.LIMS.DAL.BusinessEntities;
using BraveNor.LIMS.DAL.DataAccess.Generic;

namespace BraveNor.LIMS.DAL.DataAccess
{
	internal sealed class GetResultByDigestCodeAndByElementIDAndByJobIDAndByLocationIDAndBySampleIDFactory : IDomainObjectFactory<Result>
	{
		#region Public Methods

		/// <summary>
		/// The result set must contain every column read below, because GetOrdinal throws on a
		/// missing name rather than skipping that column.
		/// </summary>
		public Result Construct(IDataReader reader)
		{
            Result result = new Result();
			// Reused ordinal holder; each block assigns it before testing IsDBNull, so the test
			// and the read always refer to the same column.
			int Column;

				Column = reader.GetOrdinal("ResultID");
				// The null check has to come before the read, since typed getters throw when asked
				// for a database null.
				if (!reader.IsDBNull(Column))
				{
					// The ID columns use getters of two widths: ResultID, JobID and SampleID are
					// 64-bit, and LocationID and ElementID are 32-bit. A column stored with a
					// different width makes the getter fail.
					result.ResultID = reader.GetInt64(Column);
				}

				Column = reader.GetOrdinal("LocationID");
				if (!reader.IsDBNull(Column))
				{
					result.LocationID = reader.GetInt32(Column);
				}

				Column = reader.GetOrdinal("JobID");
				if (!reader.IsDBNull(Column))
				{
					result.JobID = reader.GetInt64(Column);
				}

				Column = reader.GetOrdinal("SampleID");
				if (!reader.IsDBNull(Column))
				{
					result.SampleID = reader.GetInt64(Column);
				}

				Column = reader.GetOrdinal("ElementID");
				if (!reader.IsDBNull(Column))
				{
					result.ElementID = reader.GetInt32(Column);
				}

				Column = reader.GetOrdinal("DigestCode");
				if (!reader.IsDBNull(Column))
				{
					// DigestCode, AnalysisCode and ElementSymbol are copied as strings. An empty
					// string from the database stays empty, unlike a null, which is skipped.
					result.DigestCode = reader.GetString(Column);
				}

				Column = reader.GetOrdinal("AnalysisCode");
				if (!reader.IsDBNull(Column))
				{
					result.AnalysisCode = reader.GetString(Column);
				}

				Column = reader.GetOrdinal("ElementSymbol");
				if (!reader.IsDBNull(Column))
				{
					result.ElementSymbol = reader.GetString(Column);
				}

				Column = reader.GetOrdinal("Entry");
				if (!reader.IsDBNull(Column))
				{
					// Measured quantities such as Entry are decimals, while limits and increments
					// such as DetectionLimit are held as strings.
					result.Entry = reader.GetDecimal(Column);
				}

				Column = reader.GetOrdinal("OriginalUnitID");
				if (!reader.IsDBNull(Column))
				{
					result.OriginalUnitID = reader.GetInt32(Column);
				}

				Column = reader.GetOrdinal("ReportedUnitID");
				if (!reader.IsDBNull(Column))
				{
					result.ReportedUnitID = reader.GetInt32(Column);
				}

				Column = reader.GetOrdinal("FormatedEntry");
				if (!reader.IsDBNull(Column))
				{
					result.FormatedEntry = reader.GetString(Column);
				}

				Column = reader.GetOrdinal("EquationID");
				if (!reader.IsDBNull(Column))
				{
					result.EquationID = reader.GetInt32(Column);
				}

				Column = reader.GetOrdinal("ElementName");
				if (!reader.IsDBNull(Column))
				{
					result.ElementName = reader.GetString(Column);
				}

				Column = reader.GetOrdinal("ReportedName");
				if (!reader.IsDBNull(Column))
				{
					result.ReportedName = reader.GetString(Column);
				}

				Column = reader.GetOrdinal("Reportable");
				if (!reader.IsDBNull(Column))
				{
					// Reportable is one of three boolean columns, with PrintWorkSheet and
					// AllowNegatives.
					result.Reportable = reader.GetBoolean(Column);
				}

				Column = reader.GetOrdinal("DetectionLimit");
				if (!reader.IsDBNull(Column))
				{
					result.DetectionLimit = reader.GetString(Column);
				}

				Column = reader.GetOrdinal("ResultIncrement");
				if (!reader.IsDBNull(Column))
				{
					result.ResultIncrement = reader.GetString(Column);
				}

				Column = reader.GetOrdinal("SignificantFigure");
				if (!reader.IsDBNull(Column))
				{
					result.SignificantFigure = reader.GetInt32(Column);
				}

				Column = reader.GetOrdinal("PrintWorkSheet");
				if (!reader.IsDBNull(Column))
				{
					result.PrintWorkSheet = reader.GetBoolean(Column);
				}

				Column = reader.GetOrdinal("WeightColumn");
				if (!reader.IsDBNull(Column))
				{
					result.WeightColumn = reader.GetString(Column);
				}

				Column = reader.GetOrdinal("AllowNegatives");
				if (!reader.IsDBNull(Column))
				{
					result.AllowNegatives = reader.GetBoolean(Column);
				}

				Column = reader.GetOrdinal("ReportOrder");
				if (!reader.IsDBNull(Column))
				{
					result.ReportOrder = reader.GetInt32(Column);
				}

				Column = reader.GetOrdinal("Flags");
				if (!reader.IsDBNull(Column))
				{
					// Flags is kept as a raw 32-bit integer; no individual flag is interpreted
					// here.
					result.Flags = reader.GetInt32(Column);
				}

				Column = reader.GetOrdinal("AppliedEquation");
				if (!reader.IsDBNull(Column))
				{
					result.AppliedEquation = reader.GetString(Column);
				}

				Column = reader.GetOrdinal("StatusID");
				if (!reader.IsDBNull(Column))
				{
					result.StatusID = reader.GetInt32(Column);
				}

				Column = reader.GetOrdinal("LastUpdatedOn");
				if (!reader.IsDBNull(Column))
				{
					// LastUpdatedOn and CreatedOn are read as date-times, and LastUpdatedBy and
					// CreatedBy are read as strings.
					result.LastUpdatedOn = reader.GetDateTime(Column);
				}

				Column = reader.GetOrdinal("LastUpdatedBy");
				if (!reader.IsDBNull(Column))
				{
					result.LastUpdatedBy = reader.GetString(Column);
				}

				Column = reader.GetOrdinal("CreatedOn");
				if (!reader.IsDBNull(Column))
				{
					result.CreatedOn = reader.GetDateTime(Column);
				}

				Column = reader.GetOrdinal("CreatedBy");
				if (!reader.IsDBNull(Column))
				{
					result.CreatedBy = reader.GetString(Column);
				}

				Column = reader.GetOrdinal("OldResultID");
				if (!reader.IsDBNull(Column))
				{
					result.OldResultID = reader.GetInt64(Column);
				}

				Column = reader.GetOrdinal("StandardID");
				if (!reader.IsDBNull(Column))
				{
					result.StandardID = reader.GetInt32(Column);
				}

				Column = reader.GetOrdinal("InstrumentRawData");
				if (!reader.IsDBNull(Column))
				{
					result.InstrumentRawData = reader.GetDecimal(Column);
				}

				Column = reader.GetOrdinal("InstrumentRawDataUnit");
				if (!reader.IsDBNull(Column))
				{
					result.InstrumentRawDataUnit = reader.GetString(Column);
				}

				Column = reader.GetOrdinal("TestID");
				if (!reader.IsDBNull(Column))
				{
					result.TestID = reader.GetInt64(Column);
				}

				Column = reader.GetOrdinal("CatchWeight");
				if (!reader.IsDBNull(Column))
				{
					result.CatchWeight = reader.GetDecimal(Column);
				}

				Column = reader.GetOrdinal("RepDetectionLimit");
				if (!reader.IsDBNull(Column))
				{
					// From here the Rep-prefixed columns repeat the limit, increment, significant
					// figure, unit, name and entry fields, each with the same type as its
					// unprefixed counterpart.
					result.RepDetectionLimit = reader.GetString(Column);
				}

				Column = reader.GetOrdinal("RepResultIncrement");
				if (!reader.IsDBNull(Column))
				{
					result.RepResultIncrement = reader.GetString(Column);
				}

				Column = reader.GetOrdinal("RepSignificantFigure");
				if (!reader.IsDBNull(Column))
				{
					result.RepSignificantFigure = reader.GetInt32(Column);
				}

				Column = reader.GetOrdinal("RepUnitID");
				if (!reader.IsDBNull(Column))
				{
					result.RepUnitID = reader.GetInt32(Column);
				}

				Column = reader.GetOrdinal("RepReportedName");
				if (!reader.IsDBNull(Column))
				{
					result.RepReportedName = reader.GetString(Column);
				}

				Column = reader.GetOrdinal("RepEntry");
				if (!reader.IsDBNull(Column))
				{
					result.RepEntry = reader.GetDecimal(Column);
				}

				Column = reader.GetOrdinal("RepFormatedEntry");
				if (!reader.IsDBNull(Column))
				{
					result.RepFormatedEntry = reader.GetString(Column);
				}

				Column = reader.GetOrdinal("DisplayFormat");
				if (!reader.IsDBNull(Column))
				{
					result.DisplayFormat = reader.GetString(Column);
				}

				Column = reader.GetOrdinal("ReportedFormat");
				if (!reader.IsDBNull(Column))
				{
					result.ReportedFormat = reader.GetString(Column);
				}

				Column = reader.GetOrdinal("EquationText");
				if (!reader.IsDBNull(Column))
				{
					result.EquationText = reader.GetString(Column);
				}

				Column = reader.GetOrdinal("MinDL");
				if (!reader.IsDBNull(Column))
				{
					result.MinDL = reader.GetString(Column);
				}

				Column = reader.GetOrdinal("MinDLDisplay");
				if (!reader.IsDBNull(Column))
				{
					result.MinDLDisplay = reader.GetString(Column);
				}

				Column = reader.GetOrdinal("MaxDL");
				if (!reader.IsDBNull(Column))
				{
					result.MaxDL = reader.GetString(Column);
				}

				Column = reader.GetOrdinal("MaxDLDisplay");
				if (!reader.IsDBNull(Column))
				{
					result.MaxDLDisplay = reader.GetString(Column);
				}

				Column = reader.GetOrdinal("WorksheetOrder");
				if (!reader.IsDBNull(Column))
				{
					// WorksheetOrder alone is read as a 16-bit integer, so its column must be a
					// 16-bit type.
					result.WorksheetOrder = reader.GetInt16(Column);
				}

			// The entity is returned even when every column was null, giving a default-valued
			// Result rather than null.
			return (result);
		}
        #endregion
	}
}
