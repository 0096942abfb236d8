/*
 * Reads laboratory result records through stored procedures and turns the returned rows into
 * Result objects. Each lookup has a selection factory that builds the stored-procedure command and
 * binds its input parameters. Each also has a name mapper that translates those parameter names
 * back to the matching property names. Two of the lookups take a small search-identity object
 * holding nullable keys, and those two each have a domain factory that copies one reader row,
 * column by column, into a new Result. The batch lookup takes a plain Int64 instead of an identity
 * object. None of the factories hold state between calls.
 */
using System;
using System.Data;
using System.Data.SqlTypes;
using System.Data.Common;
using Microsoft.Practices.EnterpriseLibrary.Data;
using BraveNor.LIMS.DAL.BusinessEntities;
using BraveNor.LIMS.DAL.DataAccess;

namespace BraveNor.LIMS.DAL.DataAccess
{
    #region Domain object factory
	/// <summary>
	/// Builds one Result from the reader's current row for the test-and-element-symbol lookup. It
	/// reads every column by name rather than by position, so the stored procedure's column order
	/// can change freely, but every named column must still be present in the result set.
	/// </summary>
	internal sealed class GetResultByTestIDElementSymbolFactory : IDomainObjectFactory<Result> {
		/// <summary>
		///		This method creates a new object from the the data reader.
		/// </summary>
		/// <param name="reader">
		///		The database result set.
		/// </param>
		/// <returns>
		///		An updated BusinessEntities.
		/// </returns>
		public Result Construct(IDataReader reader) {
			// Any column that is NULL is skipped, so its property keeps whatever value the Result
			// constructor leaves.
			Result sResult = new Result();

			// GetOrdinal throws if the result set has no column with this name. The one ordinal
			// variable is reused for every column below.
			int iID = reader.GetOrdinal("ResultID");
			// Typed getters throw on a DBNull value, so each read is guarded by this check first.
			if( !reader.IsDBNull(iID) ) {
				// Identifier columns are read at different widths. ResultID, JobID, SampleID,
				// TestID and OldResultID use GetInt64, while LocationID, ElementID and the unit
				// IDs use GetInt32. The getter for each column must match that column's type.
				sResult.ResultID = reader.GetInt64(iID);
			}

			iID = reader.GetOrdinal("LocationID");
			if( !reader.IsDBNull(iID) ) {
				sResult.LocationID = reader.GetInt32(iID);
			}

			iID = reader.GetOrdinal("JobID");
			if( !reader.IsDBNull(iID) ) {
				sResult.JobID = reader.GetInt64(iID);
			}

			iID = reader.GetOrdinal("SampleID");
			if( !reader.IsDBNull(iID) ) {
				sResult.SampleID = reader.GetInt64(iID);
			}

			iID = reader.GetOrdinal("ElementID");
			if( !reader.IsDBNull(iID) ) {
				sResult.ElementID = reader.GetInt32(iID);
			}

			iID = reader.GetOrdinal("DigestCode");
			if( !reader.IsDBNull(iID) ) {
				sResult.DigestCode = reader.GetString(iID);
			}

			iID = reader.GetOrdinal("AnalysisCode");
			if( !reader.IsDBNull(iID) ) {
				sResult.AnalysisCode = reader.GetString(iID);
			}

			iID = reader.GetOrdinal("ElementSymbol");
			if( !reader.IsDBNull(iID) ) {
				sResult.ElementSymbol = reader.GetString(iID);
			}

			iID = reader.GetOrdinal("Entry");
			if( !reader.IsDBNull(iID) ) {
				// Entry is read as a decimal, while its formatted counterpart further down is a
				// string.
				sResult.Entry = reader.GetDecimal(iID);
			}

			iID = reader.GetOrdinal("OriginalUnitID");
			if( !reader.IsDBNull(iID) ) {
				sResult.OriginalUnitID = reader.GetInt32(iID);
			}

			iID = reader.GetOrdinal("ReportedUnitID");
			if( !reader.IsDBNull(iID) ) {
				sResult.ReportedUnitID = reader.GetInt32(iID);
			}

			// The column name is spelled "FormatedEntry" and must match the procedure's column
			// exactly.
			iID = reader.GetOrdinal("FormatedEntry");
			if( !reader.IsDBNull(iID) ) {
				sResult.FormatedEntry = reader.GetString(iID);
			}

			iID = reader.GetOrdinal("EquationID");
			if( !reader.IsDBNull(iID) ) {
				sResult.EquationID = reader.GetInt32(iID);
			}

			iID = reader.GetOrdinal("ElementName");
			if( !reader.IsDBNull(iID) ) {
				sResult.ElementName = reader.GetString(iID);
			}

			iID = reader.GetOrdinal("ReportedName");
			if( !reader.IsDBNull(iID) ) {
				sResult.ReportedName = reader.GetString(iID);
			}

			iID = reader.GetOrdinal("Reportable");
			if( !reader.IsDBNull(iID) ) {
				// Reportable, PrintWorkSheet and AllowNegatives are read with GetBoolean, so those
				// columns must be bit-typed.
				sResult.Reportable = reader.GetBoolean(iID);
			}

			iID = reader.GetOrdinal("DetectionLimit");
			if( !reader.IsDBNull(iID) ) {
				// Detection limit and result increment are read as text, not as numbers. The same
				// holds for MinDL and MaxDL below.
				sResult.DetectionLimit = reader.GetString(iID);
			}

			iID = reader.GetOrdinal("ResultIncrement");
			if( !reader.IsDBNull(iID) ) {
				sResult.ResultIncrement = reader.GetString(iID);
			}

			iID = reader.GetOrdinal("SignificantFigure");
			if( !reader.IsDBNull(iID) ) {
				sResult.SignificantFigure = reader.GetInt32(iID);
			}

			iID = reader.GetOrdinal("PrintWorkSheet");
			if( !reader.IsDBNull(iID) ) {
				sResult.PrintWorkSheet = reader.GetBoolean(iID);
			}

			iID = reader.GetOrdinal("WeightColumn");
			if( !reader.IsDBNull(iID) ) {
				sResult.WeightColumn = reader.GetString(iID);
			}

			iID = reader.GetOrdinal("AllowNegatives");
			if( !reader.IsDBNull(iID) ) {
				sResult.AllowNegatives = reader.GetBoolean(iID);
			}

			iID = reader.GetOrdinal("ReportOrder");
			if( !reader.IsDBNull(iID) ) {
				sResult.ReportOrder = reader.GetInt32(iID);
			}

			iID = reader.GetOrdinal("Flags");
			if( !reader.IsDBNull(iID) ) {
				sResult.Flags = reader.GetInt32(iID);
			}

			iID = reader.GetOrdinal("AppliedEquation");
			if( !reader.IsDBNull(iID) ) {
				sResult.AppliedEquation = reader.GetString(iID);
			}

			iID = reader.GetOrdinal("StatusID");
			if( !reader.IsDBNull(iID) ) {
				sResult.StatusID = reader.GetInt32(iID);
			}

			iID = reader.GetOrdinal("LastUpdatedOn");
			if( !reader.IsDBNull(iID) ) {
				// The audit columns LastUpdatedOn and CreatedOn are read as DateTime values, and
				// their "By" partners as strings.
				sResult.LastUpdatedOn = reader.GetDateTime(iID);
			}

			iID = reader.GetOrdinal("LastUpdatedBy");
			if( !reader.IsDBNull(iID) ) {
				sResult.LastUpdatedBy = reader.GetString(iID);
			}

			iID = reader.GetOrdinal("CreatedOn");
			if( !reader.IsDBNull(iID) ) {
				sResult.CreatedOn = reader.GetDateTime(iID);
			}

			iID = reader.GetOrdinal("CreatedBy");
			if( !reader.IsDBNull(iID) ) {
				sResult.CreatedBy = reader.GetString(iID);
			}

			iID = reader.GetOrdinal("OldResultID");
			if( !reader.IsDBNull(iID) ) {
				sResult.OldResultID = reader.GetInt64(iID);
			}

			iID = reader.GetOrdinal("StandardID");
			if( !reader.IsDBNull(iID) ) {
				sResult.StandardID = reader.GetInt32(iID);
			}

			iID = reader.GetOrdinal("InstrumentRawData");
			if( !reader.IsDBNull(iID) ) {
				// InstrumentRawData is a decimal, and its unit is read separately as a string.
				sResult.InstrumentRawData = reader.GetDecimal(iID);
			}

			iID = reader.GetOrdinal("InstrumentRawDataUnit");
			if( !reader.IsDBNull(iID) ) {
				sResult.InstrumentRawDataUnit = reader.GetString(iID);
			}

			iID = reader.GetOrdinal("TestID");
			if( !reader.IsDBNull(iID) ) {
				sResult.TestID = reader.GetInt64(iID);
			}

			iID = reader.GetOrdinal("CatchWeight");
			if( !reader.IsDBNull(iID) ) {
				sResult.CatchWeight = reader.GetDecimal(iID);
			}

			// The Rep-prefixed columns repeat the detection limit, increment, significant figure,
			// unit, name, entry and formatted entry as a second set. Each one is read with the
			// same getter type as its unprefixed partner.
			iID = reader.GetOrdinal("RepDetectionLimit");
			if( !reader.IsDBNull(iID) ) {
				sResult.RepDetectionLimit = reader.GetString(iID);
			}

			iID = reader.GetOrdinal("RepResultIncrement");
			if( !reader.IsDBNull(iID) ) {
				sResult.RepResultIncrement = reader.GetString(iID);
			}

			iID = reader.GetOrdinal("RepSignificantFigure");
			if( !reader.IsDBNull(iID) ) {
				sResult.RepSignificantFigure = reader.GetInt32(iID);
			}

			iID = reader.GetOrdinal("RepUnitID");
			if( !reader.IsDBNull(iID) ) {
				sResult.RepUnitID = reader.GetInt32(iID);
			}

			iID = reader.GetOrdinal("RepReportedName");
			if( !reader.IsDBNull(iID) ) {
				sResult.RepReportedName = reader.GetString(iID);
			}

			iID = reader.GetOrdinal("RepEntry");
			if( !reader.IsDBNull(iID) ) {
				sResult.RepEntry = reader.GetDecimal(iID);
			}

			iID = reader.GetOrdinal("RepFormatedEntry");
			if( !reader.IsDBNull(iID) ) {
				sResult.RepFormatedEntry = reader.GetString(iID);
			}

			iID = reader.GetOrdinal("DisplayFormat");
			if( !reader.IsDBNull(iID) ) {
				sResult.DisplayFormat = reader.GetString(iID);
			}

			iID = reader.GetOrdinal("ReportedFormat");
			if( !reader.IsDBNull(iID) ) {
				sResult.ReportedFormat = reader.GetString(iID);
			}

			iID = reader.GetOrdinal("EquationText");
			if( !reader.IsDBNull(iID) ) {
				sResult.EquationText = reader.GetString(iID);
			}

			iID = reader.GetOrdinal("MinDL");
			if( !reader.IsDBNull(iID) ) {
				sResult.MinDL = reader.GetString(iID);
			}

			iID = reader.GetOrdinal("MinDLDisplay");
			if( !reader.IsDBNull(iID) ) {
				sResult.MinDLDisplay = reader.GetString(iID);
			}

			iID = reader.GetOrdinal("MaxDL");
			if( !reader.IsDBNull(iID) ) {
				sResult.MaxDL = reader.GetString(iID);
			}

			iID = reader.GetOrdinal("MaxDLDisplay");
			if( !reader.IsDBNull(iID) ) {
				sResult.MaxDLDisplay = reader.GetString(iID);
			}

			iID = reader.GetOrdinal("WorksheetOrder");
			if( !reader.IsDBNull(iID) ) {
				// WorksheetOrder is the only column read with GetInt16, so it must be a 16-bit
				// column.
				sResult.WorksheetOrder = reader.GetInt16(iID);
			}

			// Each call maps only the current row and never advances the reader. The caller moves
			// the reader between rows.
			return sResult;
		}
	}
    #endregion

    #region Search Identity
    /// <summary>
    /// Holds the two criteria for the test-and-element-symbol lookup. TestID is nullable, so a
    /// missing test id can be carried as null.
    /// </summary>
    internal class GetResultByTestIDElementSymbolSearchIdentity {
		public GetResultByTestIDElementSymbolSearchIdentity(Nullable<Int64> testID, String elementSymbol) {
			TestID = testID;
			ElementSymbol = elementSymbol;
		}

		public Nullable< Int64 > TestID { get; set; }
		public String ElementSymbol { get; set; }
	} 
    #endregion

    #region Selection factory
     /// <summary>
     /// Builds the command for the test-and-element-symbol lookup and maps its parameter names back
     /// to the identity's property names.
     /// </summary>
     internal sealed class GetResultByTestIDElementSymbolSelectionFactory : ISelectionFactory<GetResultByTestIDElementSymbolSearchIdentity>, IDbToBusinessEntityNameMapper {
		#region Construcors
		/// <summary>
		/// The constructor does nothing and the class has no fields, so one instance can serve any
		/// number of lookups.
		/// </summary>
		public GetResultByTestIDElementSymbolSelectionFactory()
		{
		}

		#endregion

		/// <summary>
		/// Binds the identity's two values as input parameters of the
		/// "GetResultByTestIDElementSymbol" stored procedure and returns the command without
		/// executing it.
		/// </summary>
		public DbCommand ConstructSelectCommand(Database db, GetResultByTestIDElementSymbolSearchIdentity idObject) {
			DbCommand cmd = db.GetStoredProcCommand("GetResultByTestIDElementSymbol");
			// These parameter names must match both the stored procedure's parameters and the
			// cases in MapDbParameterToBusinessEntityProperty. Renaming one means renaming the
			// others.
			db.AddInParameter(cmd, "testID", System.Data.DbType.Int64, idObject.TestID);
			db.AddInParameter(cmd, "elementSymbol", System.Data.DbType.String, idObject.ElementSymbol);
			return cmd;

		} 
		

		/// <summary>
		/// Translates a parameter name used in ConstructSelectCommand into the matching identity
		/// property name. For example, "elementSymbol" becomes "ElementSymbol". The switch matches
		/// exact case, so "TestID" passed in here is not found.
		/// </summary>
		public string MapDbParameterToBusinessEntityProperty(String dbParameter) {
			switch (dbParameter) {
				case "testID":
					return "TestID";
				case "elementSymbol":
					return "ElementSymbol";
			}
			// Any name outside the cases throws ArgumentException, with the unknown name as the
			// message.
			throw new ArgumentException(dbParameter);
		}
	} 
    #endregion
}


namespace BraveNor.LIMS.DAL.DataAccess
{
    #region Domain object factory
	/// <summary>
	/// Maps a row for the test-and-sample lookup. It reads the same columns, with the same getters,
	/// as the element-symbol factory, so the two stored procedures must return the same column set.
	/// </summary>
	internal sealed class GetResultByTestIDSampleIDFactory : IDomainObjectFactory<Result> {
		/// <summary>
		///		This method creates a new object from the the data reader.
		/// </summary>
		/// <param name="reader">
		///		The database result set.
		/// </param>
		/// <returns>
		///		An updated BusinessEntities.
		/// </returns>
		public Result Construct(IDataReader reader) {
			Result sResult = new Result();

			// This is the same named-column read as above: a missing column makes GetOrdinal
			// throw, and a NULL column is skipped.
			int iID = reader.GetOrdinal("ResultID");
			if( !reader.IsDBNull(iID) ) {
				sResult.ResultID = reader.GetInt64(iID);
			}

			iID = reader.GetOrdinal("LocationID");
			if( !reader.IsDBNull(iID) ) {
				sResult.LocationID = reader.GetInt32(iID);
			}

			iID = reader.GetOrdinal("JobID");
			if( !reader.IsDBNull(iID) ) {
				sResult.JobID = reader.GetInt64(iID);
			}

			iID = reader.GetOrdinal("SampleID");
			if( !reader.IsDBNull(iID) ) {
				sResult.SampleID = reader.GetInt64(iID);
			}

			iID = reader.GetOrdinal("ElementID");
			if( !reader.IsDBNull(iID) ) {
				sResult.ElementID = reader.GetInt32(iID);
			}

			iID = reader.GetOrdinal("DigestCode");
			if( !reader.IsDBNull(iID) ) {
				sResult.DigestCode = reader.GetString(iID);
			}

			iID = reader.GetOrdinal("AnalysisCode");
			if( !reader.IsDBNull(iID) ) {
				sResult.AnalysisCode = reader.GetString(iID);
			}

			iID = reader.GetOrdinal("ElementSymbol");
			if( !reader.IsDBNull(iID) ) {
				sResult.ElementSymbol = reader.GetString(iID);
			}

			iID = reader.GetOrdinal("Entry");
			if( !reader.IsDBNull(iID) ) {
				sResult.Entry = reader.GetDecimal(iID);
			}

			iID = reader.GetOrdinal("OriginalUnitID");
			if( !reader.IsDBNull(iID) ) {
				sResult.OriginalUnitID = reader.GetInt32(iID);
			}

			iID = reader.GetOrdinal("ReportedUnitID");
			if( !reader.IsDBNull(iID) ) {
				sResult.ReportedUnitID = reader.GetInt32(iID);
			}

			iID = reader.GetOrdinal("FormatedEntry");
			if( !reader.IsDBNull(iID) ) {
				sResult.FormatedEntry = reader.GetString(iID);
			}

			iID = reader.GetOrdinal("EquationID");
			if( !reader.IsDBNull(iID) ) {
				sResult.EquationID = reader.GetInt32(iID);
			}

			iID = reader.GetOrdinal("ElementName");
			if( !reader.IsDBNull(iID) ) {
				sResult.ElementName = reader.GetString(iID);
			}

			iID = reader.GetOrdinal("ReportedName");
			if( !reader.IsDBNull(iID) ) {
				sResult.ReportedName = reader.GetString(iID);
			}

			iID = reader.GetOrdinal("Reportable");
			if( !reader.IsDBNull(iID) ) {
				sResult.Reportable = reader.GetBoolean(iID);
			}

			iID = reader.GetOrdinal("DetectionLimit");
			if( !reader.IsDBNull(iID) ) {
				sResult.DetectionLimit = reader.GetString(iID);
			}

			iID = reader.GetOrdinal("ResultIncrement");
			if( !reader.IsDBNull(iID) ) {
				sResult.ResultIncrement = reader.GetString(iID);
			}

			iID = reader.GetOrdinal("SignificantFigure");
			if( !reader.IsDBNull(iID) ) {
				sResult.SignificantFigure = reader.GetInt32(iID);
			}

			iID = reader.GetOrdinal("PrintWorkSheet");
			if( !reader.IsDBNull(iID) ) {
				sResult.PrintWorkSheet = reader.GetBoolean(iID);
			}

			iID = reader.GetOrdinal("WeightColumn");
			if( !reader.IsDBNull(iID) ) {
				sResult.WeightColumn = reader.GetString(iID);
			}

			iID = reader.GetOrdinal("AllowNegatives");
			if( !reader.IsDBNull(iID) ) {
				sResult.AllowNegatives = reader.GetBoolean(iID);
			}

			iID = reader.GetOrdinal("ReportOrder");
			if( !reader.IsDBNull(iID) ) {
				sResult.ReportOrder = reader.GetInt32(iID);
			}

			iID = reader.GetOrdinal("Flags");
			if( !reader.IsDBNull(iID) ) {
				sResult.Flags = reader.GetInt32(iID);
			}

			iID = reader.GetOrdinal("AppliedEquation");
			if( !reader.IsDBNull(iID) ) {
				sResult.AppliedEquation = reader.GetString(iID);
			}

			iID = reader.GetOrdinal("StatusID");
			if( !reader.IsDBNull(iID) ) {
				sResult.StatusID = reader.GetInt32(iID);
			}

			iID = reader.GetOrdinal("LastUpdatedOn");
			if( !reader.IsDBNull(iID) ) {
				sResult.LastUpdatedOn = reader.GetDateTime(iID);
			}

			iID = reader.GetOrdinal("LastUpdatedBy");
			if( !reader.IsDBNull(iID) ) {
				sResult.LastUpdatedBy = reader.GetString(iID);
			}

			iID = reader.GetOrdinal("CreatedOn");
			if( !reader.IsDBNull(iID) ) {
				sResult.CreatedOn = reader.GetDateTime(iID);
			}

			iID = reader.GetOrdinal("CreatedBy");
			if( !reader.IsDBNull(iID) ) {
				sResult.CreatedBy = reader.GetString(iID);
			}

			iID = reader.GetOrdinal("OldResultID");
			if( !reader.IsDBNull(iID) ) {
				sResult.OldResultID = reader.GetInt64(iID);
			}

			iID = reader.GetOrdinal("StandardID");
			if( !reader.IsDBNull(iID) ) {
				sResult.StandardID = reader.GetInt32(iID);
			}

			iID = reader.GetOrdinal("InstrumentRawData");
			if( !reader.IsDBNull(iID) ) {
				sResult.InstrumentRawData = reader.GetDecimal(iID);
			}

			iID = reader.GetOrdinal("InstrumentRawDataUnit");
			if( !reader.IsDBNull(iID) ) {
				sResult.InstrumentRawDataUnit = reader.GetString(iID);
			}

			// TestID is read back from the row at 64-bit width, the same width as the parameter
			// this lookup binds.
			iID = reader.GetOrdinal("TestID");
			if( !reader.IsDBNull(iID) ) {
				sResult.TestID = reader.GetInt64(iID);
			}

			iID = reader.GetOrdinal("CatchWeight");
			if( !reader.IsDBNull(iID) ) {
				sResult.CatchWeight = reader.GetDecimal(iID);
			}

			iID = reader.GetOrdinal("RepDetectionLimit");
			if( !reader.IsDBNull(iID) ) {
				sResult.RepDetectionLimit = reader.GetString(iID);
			}

			iID = reader.GetOrdinal("RepResultIncrement");
			if( !reader.IsDBNull(iID) ) {
				sResult.RepResultIncrement = reader.GetString(iID);
			}

			iID = reader.GetOrdinal("RepSignificantFigure");
			if( !reader.IsDBNull(iID) ) {
				sResult.RepSignificantFigure = reader.GetInt32(iID);
			}

			iID = reader.GetOrdinal("RepUnitID");
			if( !reader.IsDBNull(iID) ) {
				sResult.RepUnitID = reader.GetInt32(iID);
			}

			iID = reader.GetOrdinal("RepReportedName");
			if( !reader.IsDBNull(iID) ) {
				sResult.RepReportedName = reader.GetString(iID);
			}

			iID = reader.GetOrdinal("RepEntry");
			if( !reader.IsDBNull(iID) ) {
				sResult.RepEntry = reader.GetDecimal(iID);
			}

			iID = reader.GetOrdinal("RepFormatedEntry");
			if( !reader.IsDBNull(iID) ) {
				sResult.RepFormatedEntry = reader.GetString(iID);
			}

			iID = reader.GetOrdinal("DisplayFormat");
			if( !reader.IsDBNull(iID) ) {
				sResult.DisplayFormat = reader.GetString(iID);
			}

			iID = reader.GetOrdinal("ReportedFormat");
			if( !reader.IsDBNull(iID) ) {
				sResult.ReportedFormat = reader.GetString(iID);
			}

			iID = reader.GetOrdinal("EquationText");
			if( !reader.IsDBNull(iID) ) {
				sResult.EquationText = reader.GetString(iID);
			}

			iID = reader.GetOrdinal("MinDL");
			if( !reader.IsDBNull(iID) ) {
				sResult.MinDL = reader.GetString(iID);
			}

			iID = reader.GetOrdinal("MinDLDisplay");
			if( !reader.IsDBNull(iID) ) {
				sResult.MinDLDisplay = reader.GetString(iID);
			}

			iID = reader.GetOrdinal("MaxDL");
			if( !reader.IsDBNull(iID) ) {
				sResult.MaxDL = reader.GetString(iID);
			}

			iID = reader.GetOrdinal("MaxDLDisplay");
			if( !reader.IsDBNull(iID) ) {
				sResult.MaxDLDisplay = reader.GetString(iID);
			}

			iID = reader.GetOrdinal("WorksheetOrder");
			if( !reader.IsDBNull(iID) ) {
				// WorksheetOrder is again the only 16-bit read.
				sResult.WorksheetOrder = reader.GetInt16(iID);
			}

			// Returns the mapped object and leaves the reader where it was.
			return sResult;
		}
	} 
    #endregion

    #region Search Identity
    /// <summary>
    /// Holds the test and sample criteria, both as nullable 64-bit ids.
    /// </summary>
    internal class GetResultByTestIDSampleIDSearchIdentity {
		public GetResultByTestIDSampleIDSearchIdentity(Nullable<Int64> testID, Nullable<Int64> sampleID) {
			TestID = testID;
			SampleID = sampleID;
		}

		public Nullable< Int64 > TestID { get; set; }
		public Nullable< Int64 > SampleID { get; set; }
	} 
    #endregion

    #region Selection factory
     /// <summary>
     /// Builds the command for the test-and-sample lookup and maps its two parameter names.
     /// </summary>
     internal sealed class GetResultByTestIDSampleIDSelectionFactory : ISelectionFactory<GetResultByTestIDSampleIDSearchIdentity>, IDbToBusinessEntityNameMapper {
		#region Construcors
		public GetResultByTestIDSampleIDSelectionFactory()
		{
		}

		#endregion

		/// <summary>
		/// Binds both ids as Int64 input parameters of "GetResultByTestIDSampleID" and returns the
		/// command unexecuted.
		/// </summary>
		public DbCommand ConstructSelectCommand(Database db, GetResultByTestIDSampleIDSearchIdentity idObject) {
			DbCommand cmd = db.GetStoredProcCommand("GetResultByTestIDSampleID");
			db.AddInParameter(cmd, "testID", System.Data.DbType.Int64, idObject.TestID);
			db.AddInParameter(cmd, "sampleID", System.Data.DbType.Int64, idObject.SampleID);
			return cmd;
		}

		/// <summary>
		/// The cases must stay in step with the parameter names bound in ConstructSelectCommand.
		/// For example, "sampleID" maps to "SampleID".
		/// </summary>
		public string MapDbParameterToBusinessEntityProperty(String dbParameter) {
			switch (dbParameter) {
				case "testID":
					return "TestID";
				case "sampleID":
					return "SampleID";
			}
			// Unknown or differently cased names throw ArgumentException.
			throw new ArgumentException(dbParameter);
		}

	} 
    #endregion
}


namespace BraveNor.LIMS.DAL.DataAccess
{
	/// <summary>
	/// Builds the batch lookup command. Its search key is a plain Int64 rather than an identity
	/// object, so a value is always present and cannot be null.
	/// </summary>
	internal sealed class GetResultByBatchIDSelectionFactory : ISelectionFactory<Int64>, IDbToBusinessEntityNameMapper {
		#region Construcors
		public GetResultByBatchIDSelectionFactory()
		{
		}


		#endregion

		/// <summary>
		/// Binds the batch id as the single Int64 input parameter of "GetResultByBatchID" and
		/// returns the command without running it.
		/// </summary>
		public DbCommand ConstructSelectCommand(Database db, Int64 batchID) {
			DbCommand cmd = db.GetStoredProcCommand("GetResultByBatchID");
			db.AddInParameter(cmd, "batchID", System.Data.DbType.Int64, batchID);
			return cmd;
		}

		/// <summary>
		/// Has only one case, so any name other than "batchID" throws.
		/// </summary>
		public string MapDbParameterToBusinessEntityProperty(String dbParameter) {
			switch (dbParameter) {
				case "batchID":
					// The returned name "BatchID" names a property of the search key, even though
					// the key here is a bare number rather than an object.
					return "BatchID";
			}
			throw new ArgumentException(dbParameter);
		}
	}
}
