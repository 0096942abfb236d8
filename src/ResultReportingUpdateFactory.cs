/*
 * Builds a stored-procedure command that writes every field of a ResultReporting object back
 * through the UpdateResultReporting procedure. The factory adds one input parameter per field.
 * Fields that may be missing (nullable values and strings) are checked first, and when empty they
 * are added through the overload that takes no value. MapDbParameterToBusinessEntityProperty maps
 * each camel-case parameter name back to the Pascal-case property it came from, so a caller can
 * relate a parameter to its field. The two methods share the same parameter names, so a parameter
 * added to one needs a matching entry in the other.
 */
using System;
using System.Data;
using System.Data.Common;
using BraveNor.LIMS.DAL.BusinessEntities;
using Microsoft.Practices.EnterpriseLibrary.Data;

namespace BraveNor.LIMS.DAL.DataAccess
{
    /// <summary>
    /// Provides details to prepare an update command for the ResultReporting Entity object.
    /// </summary>
    internal  class ResultReportingUpdateFactory : IUpdateFactory<ResultReporting>
	{

		#region IUpdateFactory<ResultReporting> Members
		
		/// <summary>
		/// Prepare a <see cref="DbCommand"/> object to update a Result_Reporting record using the contents of
		/// a <see cref="ResultReporting"/> object.
		/// </summary>
		/// <param name="db">The <see cref="Database"/> object used to build the update command.</param>
		/// <param name="resultReporting">The <see cref="ResultReporting"/> object holding the values to store.</param>
		/// <returns>The command object to perform the update.</returns>
		public DbCommand ConstructUpdateCommand(Database db, ResultReporting resultReporting)
		{
			// Parameters are added by name, and each name must match a parameter that the
			// UpdateResultReporting procedure declares.
			DbCommand dbCommand = db.GetStoredProcCommand("UpdateResultReporting");
			// ResultReportingID, LocationID, JobID, SampleID, ElementID and Reportable are passed
			// without any missing-value check. Each of them is always sent with the object's
			// current value.
			db.AddInParameter(dbCommand, "resultReportingID", DbType.Int64, resultReporting.ResultReportingID);
			db.AddInParameter(dbCommand, "locationID", DbType.Int32, resultReporting.LocationID);
			db.AddInParameter(dbCommand, "jobID", DbType.Int64, resultReporting.JobID);
			db.AddInParameter(dbCommand, "sampleID", DbType.Int64, resultReporting.SampleID);
			// For a nullable field with no value, the overload without a value argument is used,
			// so the parameter is added with only its name and type. When the field has a value,
			// that value is passed instead.
			if ( !resultReporting.SampleCategoryID.HasValue ) {
				db.AddInParameter(dbCommand, "sampleCategoryID", DbType.Int32);
			} else {
				db.AddInParameter(dbCommand, "sampleCategoryID", DbType.Int32, resultReporting.SampleCategoryID);
			}			
			if ( !resultReporting.SampleFlags.HasValue ) {
				db.AddInParameter(dbCommand, "sampleFlags", DbType.Int32);
			} else {
				db.AddInParameter(dbCommand, "sampleFlags", DbType.Int32, resultReporting.SampleFlags);
			}			
			if ( !resultReporting.SampleSequence.HasValue ) {
				db.AddInParameter(dbCommand, "sampleSequence", DbType.Int32);
			} else {
				db.AddInParameter(dbCommand, "sampleSequence", DbType.Int32, resultReporting.SampleSequence);
			}			
			// String fields are tested only against null. An empty string is not null, so "" is
			// sent as an empty string, not through the no-value overload.
			if ( resultReporting.ClientSampleNo == null ) {
				db.AddInParameter(dbCommand, "clientSampleNo", DbType.String);
			} else {
				db.AddInParameter(dbCommand, "clientSampleNo", DbType.String, resultReporting.ClientSampleNo);
			}			
			db.AddInParameter(dbCommand, "elementID", DbType.Int32, resultReporting.ElementID);
			if ( resultReporting.DigestCode == null ) {
				db.AddInParameter(dbCommand, "digestCode", DbType.String);
			} else {
				db.AddInParameter(dbCommand, "digestCode", DbType.String, resultReporting.DigestCode);
			}			
			if ( resultReporting.AnalysisCode == null ) {
				db.AddInParameter(dbCommand, "analysisCode", DbType.String);
			} else {
				db.AddInParameter(dbCommand, "analysisCode", DbType.String, resultReporting.AnalysisCode);
			}			
			if ( resultReporting.ElementSymbol == null ) {
				db.AddInParameter(dbCommand, "elementSymbol", DbType.String);
			} else {
				db.AddInParameter(dbCommand, "elementSymbol", DbType.String, resultReporting.ElementSymbol);
			}			
			// Entry is sent as DbType.Decimal, so its numeric value is passed as a number and not
			// as formatted text. The text forms go separately in formatedEntry and formatedEntry2.
			if ( !resultReporting.Entry.HasValue ) {
				db.AddInParameter(dbCommand, "entry", DbType.Decimal);
			} else {
				db.AddInParameter(dbCommand, "entry", DbType.Decimal, resultReporting.Entry);
			}			
			if ( !resultReporting.OriginalUnitID.HasValue ) {
				db.AddInParameter(dbCommand, "originalUnitID", DbType.Int32);
			} else {
				db.AddInParameter(dbCommand, "originalUnitID", DbType.Int32, resultReporting.OriginalUnitID);
			}			
			if ( !resultReporting.ReportedUnitID.HasValue ) {
				db.AddInParameter(dbCommand, "reportedUnitID", DbType.Int32);
			} else {
				db.AddInParameter(dbCommand, "reportedUnitID", DbType.Int32, resultReporting.ReportedUnitID);
			}			
			if ( resultReporting.FormatedEntry == null ) {
				db.AddInParameter(dbCommand, "formatedEntry", DbType.String);
			} else {
				db.AddInParameter(dbCommand, "formatedEntry", DbType.String, resultReporting.FormatedEntry);
			}			
			if ( !resultReporting.EquationID.HasValue ) {
				db.AddInParameter(dbCommand, "equationID", DbType.Int32);
			} else {
				db.AddInParameter(dbCommand, "equationID", DbType.Int32, resultReporting.EquationID);
			}			
			if ( resultReporting.ElementName == null ) {
				db.AddInParameter(dbCommand, "elementName", DbType.String);
			} else {
				db.AddInParameter(dbCommand, "elementName", DbType.String, resultReporting.ElementName);
			}			
			if ( resultReporting.ReportedName == null ) {
				db.AddInParameter(dbCommand, "reportedName", DbType.String);
			} else {
				db.AddInParameter(dbCommand, "reportedName", DbType.String, resultReporting.ReportedName);
			}			
			// Reportable is passed as a Boolean with no null check, unlike the nullable Boolean
			// fields PrintWorkSheet and AllowNegatives.
			db.AddInParameter(dbCommand, "reportable", DbType.Boolean, resultReporting.Reportable);
			if ( resultReporting.DetectionLimit == null ) {
				db.AddInParameter(dbCommand, "detectionLimit", DbType.String);
			} else {
				db.AddInParameter(dbCommand, "detectionLimit", DbType.String, resultReporting.DetectionLimit);
			}			
			if ( resultReporting.ResultIncrement == null ) {
				db.AddInParameter(dbCommand, "resultIncrement", DbType.String);
			} else {
				db.AddInParameter(dbCommand, "resultIncrement", DbType.String, resultReporting.ResultIncrement);
			}			
			if ( !resultReporting.SignificantFigure.HasValue ) {
				db.AddInParameter(dbCommand, "significantFigure", DbType.Int32);
			} else {
				db.AddInParameter(dbCommand, "significantFigure", DbType.Int32, resultReporting.SignificantFigure);
			}			
			if ( !resultReporting.PrintWorkSheet.HasValue ) {
				db.AddInParameter(dbCommand, "printWorkSheet", DbType.Boolean);
			} else {
				db.AddInParameter(dbCommand, "printWorkSheet", DbType.Boolean, resultReporting.PrintWorkSheet);
			}			
			if ( resultReporting.WeightColumn == null ) {
				db.AddInParameter(dbCommand, "weightColumn", DbType.String);
			} else {
				db.AddInParameter(dbCommand, "weightColumn", DbType.String, resultReporting.WeightColumn);
			}			
			if ( !resultReporting.AllowNegatives.HasValue ) {
				db.AddInParameter(dbCommand, "allowNegatives", DbType.Boolean);
			} else {
				db.AddInParameter(dbCommand, "allowNegatives", DbType.Boolean, resultReporting.AllowNegatives);
			}			
			if ( !resultReporting.ReportOrder.HasValue ) {
				db.AddInParameter(dbCommand, "reportOrder", DbType.Int32);
			} else {
				db.AddInParameter(dbCommand, "reportOrder", DbType.Int32, resultReporting.ReportOrder);
			}			
			if ( resultReporting.AppliedEquation == null ) {
				db.AddInParameter(dbCommand, "appliedEquation", DbType.String);
			} else {
				db.AddInParameter(dbCommand, "appliedEquation", DbType.String, resultReporting.AppliedEquation);
			}			
			// OldResultID is sent as Int64, matching the 64-bit type used for resultReportingID,
			// jobID and sampleID. The other ID parameters use Int32.
			if ( !resultReporting.OldResultID.HasValue ) {
				db.AddInParameter(dbCommand, "oldResultID", DbType.Int64);
			} else {
				db.AddInParameter(dbCommand, "oldResultID", DbType.Int64, resultReporting.OldResultID);
			}			
			if ( !resultReporting.StandardID.HasValue ) {
				db.AddInParameter(dbCommand, "standardID", DbType.Int32);
			} else {
				db.AddInParameter(dbCommand, "standardID", DbType.Int32, resultReporting.StandardID);
			}			
			if ( !resultReporting.Flags.HasValue ) {
				db.AddInParameter(dbCommand, "flags", DbType.Int32);
			} else {
				db.AddInParameter(dbCommand, "flags", DbType.Int32, resultReporting.Flags);
			}			
			if ( !resultReporting.StatusID.HasValue ) {
				db.AddInParameter(dbCommand, "statusID", DbType.Int32);
			} else {
				db.AddInParameter(dbCommand, "statusID", DbType.Int32, resultReporting.StatusID);
			}			
			// The audit fields CreatedOn, CreatedBy, LastUpdatedOn and LastUpdatedBy are taken
			// from the object as they are; no timestamp or user is filled in here.
			if ( !resultReporting.CreatedOn.HasValue ) {
				db.AddInParameter(dbCommand, "createdOn", DbType.DateTime);
			} else {
				db.AddInParameter(dbCommand, "createdOn", DbType.DateTime, resultReporting.CreatedOn);
			}			
			if ( resultReporting.CreatedBy == null ) {
				db.AddInParameter(dbCommand, "createdBy", DbType.String);
			} else {
				db.AddInParameter(dbCommand, "createdBy", DbType.String, resultReporting.CreatedBy);
			}			
			if ( !resultReporting.LastUpdatedOn.HasValue ) {
				db.AddInParameter(dbCommand, "lastUpdatedOn", DbType.DateTime);
			} else {
				db.AddInParameter(dbCommand, "lastUpdatedOn", DbType.DateTime, resultReporting.LastUpdatedOn);
			}			
			if ( resultReporting.LastUpdatedBy == null ) {
				db.AddInParameter(dbCommand, "lastUpdatedBy", DbType.String);
			} else {
				db.AddInParameter(dbCommand, "lastUpdatedBy", DbType.String, resultReporting.LastUpdatedBy);
			}			
			if ( resultReporting.FormatedEntry2 == null ) {
				db.AddInParameter(dbCommand, "formatedEntry2", DbType.String);
			} else {
				db.AddInParameter(dbCommand, "formatedEntry2", DbType.String, resultReporting.FormatedEntry2);
			}			
			// The command is returned without being run. The caller executes it against the same
			// Database and disposes of it.
			return dbCommand;
		}

		/// <summary>
		/// Takes a database parameter name and returns the matching business entity property name.
		/// </summary>
		/// <param name="dbParameter">The database parameter name to map.</param>
		/// <returns>The business entity property name.</returns>
		public string MapDbParameterToBusinessEntityProperty(string dbParameter)
		{
			// The match is an exact string comparison, so it is case-sensitive. "sampleID" maps to
			// "SampleID", but "SampleID" matches no case.
			switch(dbParameter) {
				// Each case only capitalises the first letter, for example "resultReportingID"
				// becomes "ResultReportingID". Every parameter added in ConstructUpdateCommand has
				// a case here.
				case  "resultReportingID":
					return "ResultReportingID";
				case  "locationID":
					return "LocationID";
				case  "jobID":
					return "JobID";
				case  "sampleID":
					return "SampleID";
				case  "sampleCategoryID":
					return "SampleCategoryID";
				case  "sampleFlags":
					return "SampleFlags";
				case  "sampleSequence":
					return "SampleSequence";
				case  "clientSampleNo":
					return "ClientSampleNo";
				case  "elementID":
					return "ElementID";
				case  "digestCode":
					return "DigestCode";
				case  "analysisCode":
					return "AnalysisCode";
				case  "elementSymbol":
					return "ElementSymbol";
				case  "entry":
					return "Entry";
				case  "originalUnitID":
					return "OriginalUnitID";
				case  "reportedUnitID":
					return "ReportedUnitID";
				// The spelling "formatedEntry" is matched and returned exactly as written.
				// Changing it here alone would break the mapping for that parameter.
				case  "formatedEntry":
					return "FormatedEntry";
				case  "equationID":
					return "EquationID";
				case  "elementName":
					return "ElementName";
				case  "reportedName":
					return "ReportedName";
				case  "reportable":
					return "Reportable";
				case  "detectionLimit":
					return "DetectionLimit";
				case  "resultIncrement":
					return "ResultIncrement";
				case  "significantFigure":
					return "SignificantFigure";
				case  "printWorkSheet":
					return "PrintWorkSheet";
				case  "weightColumn":
					return "WeightColumn";
				case  "allowNegatives":
					return "AllowNegatives";
				case  "reportOrder":
					return "ReportOrder";
				case  "appliedEquation":
					return "AppliedEquation";
				case  "oldResultID":
					return "OldResultID";
				case  "standardID":
					return "StandardID";
				case  "flags":
					return "Flags";
				case  "statusID":
					return "StatusID";
				case  "createdOn":
					return "CreatedOn";
				case  "createdBy":
					return "CreatedBy";
				case  "lastUpdatedOn":
					return "LastUpdatedOn";
				case  "lastUpdatedBy":
					return "LastUpdatedBy";
				// formatedEntry2 is the last parameter added to the command and the last name
				// mapped.
				case  "formatedEntry2":
					return "FormatedEntry2";
			}

			// Any name without a case ends up here, including a mis-cased name. The exception's
			// message is the unmatched parameter name itself.
			throw new ArgumentException(dbParameter);
		}

		#endregion
	}
}
