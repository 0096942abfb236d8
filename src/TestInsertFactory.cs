/*
 * Builds the InsertTest stored-procedure command from a Test entity, reads back the key the
 * procedure produces, and maps the procedure's parameter names to Test property names. Callers
 * call ConstructInsertCommand, execute the command on the same Database, then pass that same
 * command to SetNewID, which copies the testID output parameter into Test.TestID. Each optional
 * property always gets a typed input parameter. A null property uses the AddInParameter overload
 * that takes no value, and a set one passes its value. The mapper turns each camelCase parameter
 * name back into the Test property it came from.
 */
using System;
using System.Data.Common;
using System.Globalization;
using Microsoft.Practices.EnterpriseLibrary.Data;
using BraveNor.LIMS.DAL.DataAccess.Generic;
using BraveNor.LIMS.DAL.BusinessEntities;

namespace BraveNor.LIMS.DAL.DataAccess {
	/// <summary>
	/// Constructs the command necessary to call the InsertTest procedure
	/// </summary>
	internal sealed class TestInsertFactory : IDbToBusinessEntityNameMapper, IInsertFactory<Test> {

		#region IInsertFactory<Test> Members

		/// <summary>
		/// Construct a new insert command using the supplied object
		/// </summary>
		/// <param name="db">The Database context on which to make this call</param>
		/// <param name="test"></param>
		/// <returns>A constructed and populated <see cref="DbCommand"/></returns>
		public DbCommand ConstructInsertCommand(Database db, Test test) {

			// The procedure is named directly, and every parameter is added by name with an
			// explicit DbType. Renaming a parameter here therefore has to be matched in the
			// procedure and in MapDbParameterToBusinessEntityProperty below.
			DbCommand command = db.GetStoredProcCommand("InsertTest"); //Not using InstanceName
			// LocationID, JobID, SampleID and SuiteID are passed straight through with no null
			// branch, unlike every field from suiteReplicateCount on.
			db.AddInParameter(command, "locationID", System.Data.DbType.Int32, test.LocationID);
			db.AddInParameter(command, "jobID", System.Data.DbType.Int64, test.JobID);
			db.AddInParameter(command, "sampleID", System.Data.DbType.Int64, test.SampleID);
			db.AddInParameter(command, "suiteID", System.Data.DbType.Int32, test.SuiteID);
			// This pattern holds for each optional field. When the property is null, the overload
			// without a value still declares suiteReplicateCount as Int16, so the parameter names
			// and types are the same for every Test. When it is set, the value is passed. Int16
			// matches the GetInt16 read in ProcessManyTestXMLFactory.
			if (test.SuiteReplicateCount == null)
				db.AddInParameter(command, "suiteReplicateCount", System.Data.DbType.Int16);
			else
				db.AddInParameter(command, "suiteReplicateCount", System.Data.DbType.Int16, test.SuiteReplicateCount);
			if (test.StatusID == null)
				db.AddInParameter(command, "statusID", System.Data.DbType.Int32);
			else
				db.AddInParameter(command, "statusID", System.Data.DbType.Int32, test.StatusID);
			if (test.SequenceNo == null)
				db.AddInParameter(command, "sequenceNo", System.Data.DbType.Int32);
			else
				db.AddInParameter(command, "sequenceNo", System.Data.DbType.Int32, test.SequenceNo);
			// Dates use DbType.DateTime. A null DateStarted declares the parameter without a value
			// and never substitutes a default date.
			if (test.DateStarted == null)
				db.AddInParameter(command, "dateStarted", System.Data.DbType.DateTime);
			else
				db.AddInParameter(command, "dateStarted", System.Data.DbType.DateTime, test.DateStarted);
			// String fields take the no-value branch only for null. An empty string is not null,
			// so it is passed as a value.
			if (test.StartedBy == null)
				db.AddInParameter(command, "startedBy", System.Data.DbType.String);
			else
				db.AddInParameter(command, "startedBy", System.Data.DbType.String, test.StartedBy);
			if (test.DateFinished == null)
				db.AddInParameter(command, "dateFinished", System.Data.DbType.DateTime);
			else
				db.AddInParameter(command, "dateFinished", System.Data.DbType.DateTime, test.DateFinished);
			if (test.FinishedBy == null)
				db.AddInParameter(command, "finishedBy", System.Data.DbType.String);
			else
				db.AddInParameter(command, "finishedBy", System.Data.DbType.String, test.FinishedBy);
			if (test.DateApproved == null)
				db.AddInParameter(command, "dateApproved", System.Data.DbType.DateTime);
			else
				db.AddInParameter(command, "dateApproved", System.Data.DbType.DateTime, test.DateApproved);
			if (test.ApprovedBy == null)
				db.AddInParameter(command, "approvedBy", System.Data.DbType.String);
			else
				db.AddInParameter(command, "approvedBy", System.Data.DbType.String, test.ApprovedBy);
			if (test.ReportedOn == null)
				db.AddInParameter(command, "reportedOn", System.Data.DbType.DateTime);
			else
				db.AddInParameter(command, "reportedOn", System.Data.DbType.DateTime, test.ReportedOn);
			if (test.ReportedBy == null)
				db.AddInParameter(command, "reportedBy", System.Data.DbType.String);
			else
				db.AddInParameter(command, "reportedBy", System.Data.DbType.String, test.ReportedBy);
			if (test.ReportedName == null)
				db.AddInParameter(command, "reportedName", System.Data.DbType.String);
			else
				db.AddInParameter(command, "reportedName", System.Data.DbType.String, test.ReportedName);
			if (test.InvoicedOn == null)
				db.AddInParameter(command, "invoicedOn", System.Data.DbType.DateTime);
			else
				db.AddInParameter(command, "invoicedOn", System.Data.DbType.DateTime, test.InvoicedOn);
			if (test.InvoicedBy == null)
				db.AddInParameter(command, "invoicedBy", System.Data.DbType.String);
			else
				db.AddInParameter(command, "invoicedBy", System.Data.DbType.String, test.InvoicedBy);
			if (test.CancelledOn == null)
				db.AddInParameter(command, "cancelledOn", System.Data.DbType.DateTime);
			else
				db.AddInParameter(command, "cancelledOn", System.Data.DbType.DateTime, test.CancelledOn);
			if (test.CancelledBy == null)
				db.AddInParameter(command, "cancelledBy", System.Data.DbType.String);
			else
				db.AddInParameter(command, "cancelledBy", System.Data.DbType.String, test.CancelledBy);
			// Flag is sent as Int32, the same width the reader factory uses to read it back.
			if (test.Flag == null)
				db.AddInParameter(command, "flag", System.Data.DbType.Int32);
			else
				db.AddInParameter(command, "flag", System.Data.DbType.Int32, test.Flag);
			if (test.AnalysisLocationID == null)
				db.AddInParameter(command, "analysisLocationID", System.Data.DbType.Int32);
			else
				db.AddInParameter(command, "analysisLocationID", System.Data.DbType.Int32, test.AnalysisLocationID);
			// The four audit fields below are taken from the entity as supplied and nothing here
			// fills them in. A caller that leaves them null sends these parameters with no value.
			if (test.CreatedBy == null)
				db.AddInParameter(command, "createdBy", System.Data.DbType.String);
			else
				db.AddInParameter(command, "createdBy", System.Data.DbType.String, test.CreatedBy);
			if (test.CreatedOn == null)
				db.AddInParameter(command, "createdOn", System.Data.DbType.DateTime);
			else
				db.AddInParameter(command, "createdOn", System.Data.DbType.DateTime, test.CreatedOn);
			if (test.LastUpdatedBy == null)
				db.AddInParameter(command, "lastUpdatedBy", System.Data.DbType.String);
			else
				db.AddInParameter(command, "lastUpdatedBy", System.Data.DbType.String, test.LastUpdatedBy);
			if (test.LastUpdatedOn == null)
				db.AddInParameter(command, "lastUpdatedOn", System.Data.DbType.DateTime);
			else
				db.AddInParameter(command, "lastUpdatedOn", System.Data.DbType.DateTime, test.LastUpdatedOn);
			// This is the only output parameter. It is declared as Int64 with size 8, the byte
			// width of a 64-bit integer, and SetNewID reads it back by the name testID after
			// execution. Any TestID already set on the entity is not sent.
			db.AddOutParameter(command, "testID", System.Data.DbType.Int64, 8);
			if (test.InvoiceGroupID == null)
				db.AddInParameter(command, "invoiceGroupID", System.Data.DbType.Int32);
			else
				db.AddInParameter(command, "invoiceGroupID", System.Data.DbType.Int32, test.InvoiceGroupID);
			if (test.InvoiceBasis == null)
				db.AddInParameter(command, "invoiceBasis", System.Data.DbType.String);
			else
				db.AddInParameter(command, "invoiceBasis", System.Data.DbType.String, test.InvoiceBasis);
			if (test.InvoiceID == null)
				db.AddInParameter(command, "invoiceID", System.Data.DbType.Int32);
			else
				db.AddInParameter(command, "invoiceID", System.Data.DbType.Int32, test.InvoiceID);
			if (test.InstrumentID == null)
				db.AddInParameter(command, "instrumentID", System.Data.DbType.Int32);
			else
				db.AddInParameter(command, "instrumentID", System.Data.DbType.Int32, test.InstrumentID);
			if (test.Instruction == null)
				db.AddInParameter(command, "instruction", System.Data.DbType.String);
			else
				db.AddInParameter(command, "instruction", System.Data.DbType.String, test.Instruction);
			if (test.AssignedTo == null)
				db.AddInParameter(command, "assignedTo", System.Data.DbType.String);
			else
				db.AddInParameter(command, "assignedTo", System.Data.DbType.String, test.AssignedTo);
			if (test.AssignedBy == null)
				db.AddInParameter(command, "assignedBy", System.Data.DbType.String);
			else
				db.AddInParameter(command, "assignedBy", System.Data.DbType.String, test.AssignedBy);
			// DateAssigned, AnalysisRequiredOn and PendingSignOffOn below follow the same DateTime
			// pattern as the earlier dates.
			if (test.DateAssigned == null)
				db.AddInParameter(command, "dateAssigned", System.Data.DbType.DateTime);
			else
				db.AddInParameter(command, "dateAssigned", System.Data.DbType.DateTime, test.DateAssigned);
			if (test.AnalysisRequiredOn == null)
				db.AddInParameter(command, "analysisRequiredOn", System.Data.DbType.DateTime);
			else
				db.AddInParameter(command, "analysisRequiredOn", System.Data.DbType.DateTime, test.AnalysisRequiredOn);
			if (test.PendingSignOffBy == null)
				db.AddInParameter(command, "pendingSignOffBy", System.Data.DbType.String);
			else
				db.AddInParameter(command, "pendingSignOffBy", System.Data.DbType.String, test.PendingSignOffBy);
			if (test.PendingSignOffOn == null)
				db.AddInParameter(command, "pendingSignOffOn", System.Data.DbType.DateTime);
			else
				db.AddInParameter(command, "pendingSignOffOn", System.Data.DbType.DateTime, test.PendingSignOffOn);
			if (test.AssignedSupervisor == null)
				db.AddInParameter(command, "assignedSupervisor", System.Data.DbType.String);
			else
				db.AddInParameter(command, "assignedSupervisor", System.Data.DbType.String, test.AssignedSupervisor);
			if (test.TestRunBy == null)
				db.AddInParameter(command, "testRunBy", System.Data.DbType.String);
			else
				db.AddInParameter(command, "testRunBy", System.Data.DbType.String, test.TestRunBy);
			if (test.StandardRevNo == null)
				db.AddInParameter(command, "standardRevNo", System.Data.DbType.String);
			else
				db.AddInParameter(command, "standardRevNo", System.Data.DbType.String, test.StandardRevNo);
			// PreFormedHeaderID follows the Int32 null pattern like the other IDs.
			if (test.PreFormedHeaderID == null)
				db.AddInParameter(command, "preFormedHeaderID", System.Data.DbType.Int32);
			else
				db.AddInParameter(command, "preFormedHeaderID", System.Data.DbType.Int32, test.PreFormedHeaderID);
			// SourceSystemTestID has no null branch. Even when it is null, it goes through the
			// overload that takes a value, unlike the fields around it.
			db.AddInParameter(command, "sourceSystemTestID", System.Data.DbType.String, test.SourceSystemTestID);
			if (test.AnalysisCode == null)
				db.AddInParameter(command, "analysisCode", System.Data.DbType.String);
			else
				db.AddInParameter(command, "analysisCode", System.Data.DbType.String, test.AnalysisCode);
			// OriginatorTestID uses Int64, the same width as testID and as the GetInt64 read in
			// the reader factory.
			if (test.OriginatorTestID == null)
				db.AddInParameter(command, "originatorTestID", System.Data.DbType.Int64);
			else
				db.AddInParameter(command, "originatorTestID", System.Data.DbType.Int64, test.OriginatorTestID);

			// The command is returned without being executed. The caller must run it and later
			// give this same instance to SetNewID, because the output value lives on its parameter
			// collection.
			return command;
		}

		/// <summary>
		/// Read the new identifier from the output parameter of the executed <see cref="DbCommand"/>
		/// and set it on the supplied object.
		/// </summary>
		/// <param name="db">The Database context on which to make this call</param>
		/// <param name="command">The executed <see cref="DbCommand"/></param>
		/// <param name="test">The object to update</param>
		public void SetNewID(Database db, DbCommand command, Test test) {
			// GetParameterValue returns object, and the direct cast unboxes it to Int64. If the
			// procedure leaves testID unset, the value is DBNull, the cast throws
			// InvalidCastException, and TestID is not changed. For example, an output value of
			// 1042 sets test.TestID to 1042.
			Int64 newIDValue = (Int64)db.GetParameterValue(command, "testID");
			test.TestID = newIDValue;
		}

		#endregion

		#region IDbToBusinessEntityNameMapper Members

		/// <summary>
		/// Maps each parameter name added by ConstructInsertCommand, plus the testID output, to the
		/// Test property it holds by capitalising the first letter: dateStarted becomes
		/// DateStarted. The match is exact and case-sensitive, so DateStarted, or a name with no
		/// parameter such as actionRequired, falls to the default branch and throws.
		/// </summary>
		public string MapDbParameterToBusinessEntityProperty(string dbParameter) {
			switch (dbParameter) {
				// testID is the output parameter and maps to the property that SetNewID writes.
				case "testID":
					return "TestID";
				case "locationID":
					return "LocationID";
				case "jobID":
					return "JobID";
				case "sampleID":
					return "SampleID";
				case "suiteID":
					return "SuiteID";
				case "suiteReplicateCount":
					return "SuiteReplicateCount";
				case "statusID":
					return "StatusID";
				case "sequenceNo":
					return "SequenceNo";
				case "dateStarted":
					return "DateStarted";
				case "startedBy":
					return "StartedBy";
				case "dateFinished":
					return "DateFinished";
				case "finishedBy":
					return "FinishedBy";
				case "dateApproved":
					return "DateApproved";
				case "approvedBy":
					return "ApprovedBy";
				case "reportedOn":
					return "ReportedOn";
				case "reportedBy":
					return "ReportedBy";
				case "reportedName":
					return "ReportedName";
				case "invoicedOn":
					return "InvoicedOn";
				case "invoicedBy":
					return "InvoicedBy";
				case "cancelledOn":
					return "CancelledOn";
				case "cancelledBy":
					return "CancelledBy";
				case "flag":
					return "Flag";
				case "analysisLocationID":
					return "AnalysisLocationID";
				case "createdBy":
					return "CreatedBy";
				case "createdOn":
					return "CreatedOn";
				case "lastUpdatedBy":
					return "LastUpdatedBy";
				case "lastUpdatedOn":
					return "LastUpdatedOn";
				case "invoiceGroupID":
					return "InvoiceGroupID";
				case "invoiceBasis":
					return "InvoiceBasis";
				case "invoiceID":
					return "InvoiceID";
				case "instrumentID":
					return "InstrumentID";
				case "instruction":
					return "Instruction";
				case "assignedTo":
					return "AssignedTo";
				case "assignedBy":
					return "AssignedBy";
				case "dateAssigned":
					return "DateAssigned";
				case "analysisRequiredOn":
					return "AnalysisRequiredOn";
				case "pendingSignOffBy":
					return "PendingSignOffBy";
				case "pendingSignOffOn":
					return "PendingSignOffOn";
				case "assignedSupervisor":
					return "AssignedSupervisor";
				case "testRunBy":
					return "TestRunBy";
				case "standardRevNo":
					return "StandardRevNo";
				// Only parameters added by the insert command are listed.
				case "preFormedHeaderID":
					return "PreFormedHeaderID";
				case "analysisCode":
					return "AnalysisCode";
				case "originatorTestID":
					return "OriginatorTestID";
				// sourceSystemTestID is listed after originatorTestID although the insert adds it
				// earlier; order in a switch does not affect the result.
				case "sourceSystemTestID":
					return "SourceSystemTestID";
				default:
					// The resource string is formatted with no arguments and becomes the message,
					// while dbParameter is passed as the exception's parameter name.
					throw new ArgumentException(String.Format(CultureInfo.CurrentCulture, GenericResources.InvalidParameterName), dbParameter);
			}
		}

		#endregion
	}
}
