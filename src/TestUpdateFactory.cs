/*
 * Builds the UpdateTest stored-procedure command from a Test entity and maps that command's
 * parameter names back to Test property names. ConstructUpdateCommand adds one input parameter per
 * persisted field. For each nullable or reference field it picks between an overload that carries
 * a value and one that adds the parameter without a value. TestRepository.HandleSqlException
 * consults MapDbParameterToBusinessEntityProperty when the database reports a validation error as
 * "parameter:message", so the case labels must track the names added here. Each parameter added in
 * ConstructUpdateCommand has a matching case.
 */
#pragma warning disable 1591

namespace BraveNor.LIMS.DAL.DataAccess
{
    using System;
	using System.Data;
    using System.Data.Common;
    using System.Diagnostics.CodeAnalysis;
    using System.Globalization;
    using BraveNor.LIMS.DAL.DataAccess.Generic;
    using Microsoft.Practices.EnterpriseLibrary.Data;
	
    /// <summary>
    /// Implements both interfaces so TestRepository.Save can use one instance as the update command
    /// builder and as the error mapper.
    /// </summary>
    internal class TestUpdateFactory : IDbToBusinessEntityNameMapper, IUpdateFactory<BraveNor.LIMS.DAL.BusinessEntities.Test>
    {
            /// <summary>
            /// Parameters are matched to UpdateTest by name. Adding a column to Test means adding a
            /// parameter here and a case in the mapper; without the case, a validation error on the
            /// new parameter surfaces as ArgumentException.
            /// </summary>
            public DbCommand ConstructUpdateCommand(Microsoft.Practices.EnterpriseLibrary.Data.Database db, BraveNor.LIMS.DAL.BusinessEntities.Test test)
        {
            var dbCommand = db.GetStoredProcCommand("UpdateTest");
			// The key and the four identifiers after it are added with no HasValue or null test;
			// their values reach AddInParameter as they are.
			db.AddInParameter(dbCommand, "testID", DbType.Int64, test.TestID);
			db.AddInParameter(dbCommand, "locationID", DbType.Int32, test.LocationID);
			db.AddInParameter(dbCommand, "jobID", DbType.Int64, test.JobID);
			db.AddInParameter(dbCommand, "sampleID", DbType.Int64, test.SampleID);
			db.AddInParameter(dbCommand, "suiteID", DbType.Int32, test.SuiteID);
            // Nullable value types branch on HasValue: when it is empty, the three-argument
            // overload adds the parameter without a value; otherwise the value is passed. For
            // example, SuiteReplicateCount = 3 sends 3, while null sends a valueless
            // suiteReplicateCount. This one is typed Int16, narrower than the Int32 used for
            // statusID and sequenceNo.
            if(test.SuiteReplicateCount.HasValue == false)
            {
                db.AddInParameter(dbCommand, "suiteReplicateCount", DbType.Int16);
            }
            else
            {
                db.AddInParameter(dbCommand, "suiteReplicateCount", DbType.Int16, test.SuiteReplicateCount);
            }
            if(test.StatusID.HasValue == false)
            {
                db.AddInParameter(dbCommand, "statusID", DbType.Int32);
            }
            else
            {
                db.AddInParameter(dbCommand, "statusID", DbType.Int32, test.StatusID);
            }
            if(test.SequenceNo.HasValue == false)
            {
                db.AddInParameter(dbCommand, "sequenceNo", DbType.Int32);
            }
            else
            {
                db.AddInParameter(dbCommand, "sequenceNo", DbType.Int32, test.SequenceNo);
            }
            // Lifecycle stamps come in date and user pairs: started, finished, approved, reported,
            // invoiced and cancelled. Each half is tested on its own, so a date can be sent while
            // its user is null and vice versa.
            if(test.DateStarted.HasValue == false)
            {
                db.AddInParameter(dbCommand, "dateStarted", DbType.DateTime);
            }
            else
            {
                db.AddInParameter(dbCommand, "dateStarted", DbType.DateTime, test.DateStarted);
            }
            // Strings use a null test instead of HasValue; an empty string is not null and goes
            // through the value-carrying branch.
            if(test.StartedBy == null)
            {
                db.AddInParameter(dbCommand, "startedBy", DbType.String);
            }
            else
            {
                db.AddInParameter(dbCommand, "startedBy", DbType.String, test.StartedBy);
            }
            if(test.DateFinished.HasValue == false)
            {
                db.AddInParameter(dbCommand, "dateFinished", DbType.DateTime);
            }
            else
            {
                db.AddInParameter(dbCommand, "dateFinished", DbType.DateTime, test.DateFinished);
            }
            if(test.FinishedBy == null)
            {
                db.AddInParameter(dbCommand, "finishedBy", DbType.String);
            }
            else
            {
                db.AddInParameter(dbCommand, "finishedBy", DbType.String, test.FinishedBy);
            }
            if(test.DateApproved.HasValue == false)
            {
                db.AddInParameter(dbCommand, "dateApproved", DbType.DateTime);
            }
            else
            {
                db.AddInParameter(dbCommand, "dateApproved", DbType.DateTime, test.DateApproved);
            }
            if(test.ApprovedBy == null)
            {
                db.AddInParameter(dbCommand, "approvedBy", DbType.String);
            }
            else
            {
                db.AddInParameter(dbCommand, "approvedBy", DbType.String, test.ApprovedBy);
            }
            if(test.ReportedOn.HasValue == false)
            {
                db.AddInParameter(dbCommand, "reportedOn", DbType.DateTime);
            }
            else
            {
                db.AddInParameter(dbCommand, "reportedOn", DbType.DateTime, test.ReportedOn);
            }
            if(test.ReportedBy == null)
            {
                db.AddInParameter(dbCommand, "reportedBy", DbType.String);
            }
            else
            {
                db.AddInParameter(dbCommand, "reportedBy", DbType.String, test.ReportedBy);
            }
            // reportedName has no date of its own and sits beside the reported pair.
            if(test.ReportedName == null)
            {
                db.AddInParameter(dbCommand, "reportedName", DbType.String);
            }
            else
            {
                db.AddInParameter(dbCommand, "reportedName", DbType.String, test.ReportedName);
            }
            if(test.InvoicedOn.HasValue == false)
            {
                db.AddInParameter(dbCommand, "invoicedOn", DbType.DateTime);
            }
            else
            {
                db.AddInParameter(dbCommand, "invoicedOn", DbType.DateTime, test.InvoicedOn);
            }
            if(test.InvoicedBy == null)
            {
                db.AddInParameter(dbCommand, "invoicedBy", DbType.String);
            }
            else
            {
                db.AddInParameter(dbCommand, "invoicedBy", DbType.String, test.InvoicedBy);
            }
            if(test.CancelledOn.HasValue == false)
            {
                db.AddInParameter(dbCommand, "cancelledOn", DbType.DateTime);
            }
            else
            {
                db.AddInParameter(dbCommand, "cancelledOn", DbType.DateTime, test.CancelledOn);
            }
            if(test.CancelledBy == null)
            {
                db.AddInParameter(dbCommand, "cancelledBy", DbType.String);
            }
            else
            {
                db.AddInParameter(dbCommand, "cancelledBy", DbType.String, test.CancelledBy);
            }
            // flag and analysisLocationID are Int32 like locationID and suiteID, while the test,
            // job, sample and originator keys use Int64.
            if(test.Flag.HasValue == false)
            {
                db.AddInParameter(dbCommand, "flag", DbType.Int32);
            }
            else
            {
                db.AddInParameter(dbCommand, "flag", DbType.Int32, test.Flag);
            }
            if(test.AnalysisLocationID.HasValue == false)
            {
                db.AddInParameter(dbCommand, "analysisLocationID", DbType.Int32);
            }
            else
            {
                db.AddInParameter(dbCommand, "analysisLocationID", DbType.Int32, test.AnalysisLocationID);
            }
            // The audit fields are sent as they are set on the entity; this factory does not fill
            // in createdOn or lastUpdatedOn itself.
            if(test.CreatedBy == null)
            {
                db.AddInParameter(dbCommand, "createdBy", DbType.String);
            }
            else
            {
                db.AddInParameter(dbCommand, "createdBy", DbType.String, test.CreatedBy);
            }
            if(test.CreatedOn.HasValue == false)
            {
                db.AddInParameter(dbCommand, "createdOn", DbType.DateTime);
            }
            else
            {
                db.AddInParameter(dbCommand, "createdOn", DbType.DateTime, test.CreatedOn);
            }
            if(test.LastUpdatedBy == null)
            {
                db.AddInParameter(dbCommand, "lastUpdatedBy", DbType.String);
            }
            else
            {
                db.AddInParameter(dbCommand, "lastUpdatedBy", DbType.String, test.LastUpdatedBy);
            }
            if(test.LastUpdatedOn.HasValue == false)
            {
                db.AddInParameter(dbCommand, "lastUpdatedOn", DbType.DateTime);
            }
            else
            {
                db.AddInParameter(dbCommand, "lastUpdatedOn", DbType.DateTime, test.LastUpdatedOn);
            }
            // The invoice, instrument and assignment fields below are sent on update even though
            // GetTestSearch in TestRepository takes none of them as criteria.
            if(test.InvoiceGroupID.HasValue == false)
            {
                db.AddInParameter(dbCommand, "invoiceGroupID", DbType.Int32);
            }
            else
            {
                db.AddInParameter(dbCommand, "invoiceGroupID", DbType.Int32, test.InvoiceGroupID);
            }
            if(test.InvoiceBasis == null)
            {
                db.AddInParameter(dbCommand, "invoiceBasis", DbType.String);
            }
            else
            {
                db.AddInParameter(dbCommand, "invoiceBasis", DbType.String, test.InvoiceBasis);
            }
            // invoiceID is typed Int32, while testID and originatorTestID are Int64.
            if(test.InvoiceID.HasValue == false)
            {
                db.AddInParameter(dbCommand, "invoiceID", DbType.Int32);
            }
            else
            {
                db.AddInParameter(dbCommand, "invoiceID", DbType.Int32, test.InvoiceID);
            }
            if(test.InstrumentID.HasValue == false)
            {
                db.AddInParameter(dbCommand, "instrumentID", DbType.Int32);
            }
            else
            {
                db.AddInParameter(dbCommand, "instrumentID", DbType.Int32, test.InstrumentID);
            }
            if(test.Instruction == null)
            {
                db.AddInParameter(dbCommand, "instruction", DbType.String);
            }
            else
            {
                db.AddInParameter(dbCommand, "instruction", DbType.String, test.Instruction);
            }
            if(test.AssignedTo == null)
            {
                db.AddInParameter(dbCommand, "assignedTo", DbType.String);
            }
            else
            {
                db.AddInParameter(dbCommand, "assignedTo", DbType.String, test.AssignedTo);
            }
            if(test.AssignedBy == null)
            {
                db.AddInParameter(dbCommand, "assignedBy", DbType.String);
            }
            else
            {
                db.AddInParameter(dbCommand, "assignedBy", DbType.String, test.AssignedBy);
            }
            // dateAssigned and analysisRequiredOn use the same HasValue pattern; a null sends a
            // valueless parameter rather than a default date.
            if(test.DateAssigned.HasValue == false)
            {
                db.AddInParameter(dbCommand, "dateAssigned", DbType.DateTime);
            }
            else
            {
                db.AddInParameter(dbCommand, "dateAssigned", DbType.DateTime, test.DateAssigned);
            }
            if(test.AnalysisRequiredOn.HasValue == false)
            {
                db.AddInParameter(dbCommand, "analysisRequiredOn", DbType.DateTime);
            }
            else
            {
                db.AddInParameter(dbCommand, "analysisRequiredOn", DbType.DateTime, test.AnalysisRequiredOn);
            }
            if(test.PendingSignOffBy == null)
            {
                db.AddInParameter(dbCommand, "pendingSignOffBy", DbType.String);
            }
            else
            {
                db.AddInParameter(dbCommand, "pendingSignOffBy", DbType.String, test.PendingSignOffBy);
            }
            // pendingSignOffBy and pendingSignOffOn form another independent user and date pair.
            if(test.PendingSignOffOn.HasValue == false)
            {
                db.AddInParameter(dbCommand, "pendingSignOffOn", DbType.DateTime);
            }
            else
            {
                db.AddInParameter(dbCommand, "pendingSignOffOn", DbType.DateTime, test.PendingSignOffOn);
            }
            if(test.AssignedSupervisor == null)
            {
                db.AddInParameter(dbCommand, "assignedSupervisor", DbType.String);
            }
            else
            {
                db.AddInParameter(dbCommand, "assignedSupervisor", DbType.String, test.AssignedSupervisor);
            }
            if(test.TestRunBy == null)
            {
                db.AddInParameter(dbCommand, "testRunBy", DbType.String);
            }
            else
            {
                db.AddInParameter(dbCommand, "testRunBy", DbType.String, test.TestRunBy);
            }
            if(test.StandardRevNo == null)
            {
                db.AddInParameter(dbCommand, "standardRevNo", DbType.String);
            }
            else
            {
                db.AddInParameter(dbCommand, "standardRevNo", DbType.String, test.StandardRevNo);
            }
            // preFormedHeaderID is the last field before sourceSystemTestID, the one field here
            // that gets no null test.
            if(test.PreFormedHeaderID.HasValue == false)
            {
                db.AddInParameter(dbCommand, "preFormedHeaderID", DbType.Int32);
            }
            else
            {
                db.AddInParameter(dbCommand, "preFormedHeaderID", DbType.Int32, test.PreFormedHeaderID);
            }
            // sourceSystemTestID has no null branch and is passed as it is.
            db.AddInParameter(dbCommand, "sourceSystemTestID", DbType.String, test.SourceSystemTestID);
            if(test.AnalysisCode == null)
            {
                db.AddInParameter(dbCommand, "analysisCode", DbType.String);
            }
            else
            {
                db.AddInParameter(dbCommand, "analysisCode", DbType.String, test.AnalysisCode);
            }
            // originatorTestID is typed Int64, the same width as testID.
            if(test.OriginatorTestID.HasValue == false)
            {
                db.AddInParameter(dbCommand, "originatorTestID", DbType.Int64);
            }
            else
            {
                db.AddInParameter(dbCommand, "originatorTestID", DbType.Int64, test.OriginatorTestID);
            }
            // The command is returned without being executed; running it is the caller's part.
            return dbCommand;
        
            }

            
        /// <summary>
        /// Inverse of the names used above: each case turns the camelCase parameter into the
        /// PascalCase property. The match is exact and case-sensitive, so "TestID" or "testid" fall
        /// to default.
        /// </summary>
        public string MapDbParameterToBusinessEntityProperty(string dbParameter)
        {
            // For example, a database error "statusID:Invalid status" arrives here as "statusID"
            // and returns "StatusID".
            switch (dbParameter)
            {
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
                case "preFormedHeaderID":
                    return "PreFormedHeaderID";
                case "analysisCode":
                    return "AnalysisCode";
                // originatorTestID and sourceSystemTestID are listed in the reverse order from the
                // command above; order does not matter in a switch.
                case "originatorTestID":
                    return "OriginatorTestID";
                case "sourceSystemTestID":
                    return "SourceSystemTestID";

                // Any name that ConstructUpdateCommand does not add throws ArgumentException, with
                // the message taken from GenericResources.InvalidParameterName and the unknown
                // value as the parameter name. Inside HandleSqlException this exception escapes
                // instead of RepositoryValidationException.
                default:
                    throw new ArgumentException(string.Format(CultureInfo.CurrentCulture, GenericResources.InvalidParameterName), dbParameter);
            }
        }
    }
}
#pragma warning restore 1591
