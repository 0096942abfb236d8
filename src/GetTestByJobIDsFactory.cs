/*
 * Builds a Test from whichever row a data reader is positioned on, using the same column mapping
 * as GetManyTestsByTestIDsFactory, SourceSystemTestID included. Nothing is cached between calls,
 * so one instance can serve a whole result set. The caller has to call Read before each Construct
 * and must dispose the reader; this class only reads values. Every column named in the initializer
 * must be present in the row, since each is looked up by name.
 */
using System;
using System.Linq;
using BraveNor.LIMS.DAL.BusinessEntities;
using BraveNor.LIMS.DAL.DataAccess.Generic;
using Microsoft.Practices.EnterpriseLibrary.Data;
using System.Data;
using System.Data.Common;

namespace BraveNor.LIMS.DAL.DataAccess
{
    /// <summary>
    /// Concrete type that is used to construct domain objects of type 'Test'.
    /// </summary>
    internal sealed class GetTestByJobIDsFactory : IDomainObjectFactory<Test>
    {


        /// <summary>
        /// Constructs a <see cref="Test"/> from the current row of <paramref name="reader"/>, reading each column by name.
        /// </summary>
        /// <param name="reader">The instance of <see cref="T:System.Data.IDataReader"/> that is to be used to construct the domain object.</param>
        /// <returns>An instance (or null reference) of type <see cref="Test"/>.</returns>
        public Test Construct(IDataReader reader)
        {
            // TestID, LocationID, JobID, SampleID and SuiteID fall back to 0 when NULL, and all
            // other columns fall back to null. Tracing a row: TestID 7, LocationID NULL,
            // DateStarted NULL and StartedBy NULL give TestID 7, LocationID 0, DateStarted null
            // and StartedBy null. A missing or renamed column makes GetOrdinal throw before any
            // object is returned. SuiteReplicateCount uses a 16-bit getter, TestID, JobID,
            // SampleID and OriginatorTestID use 64-bit getters, and the remaining numeric columns
            // use 32-bit ones.
            Test result = new Test()
                          {
                          TestID = reader.IsDBNull(reader.GetOrdinal("TestID")) ? default(long) : reader.GetInt64(reader.GetOrdinal("TestID")),
                          LocationID = reader.IsDBNull(reader.GetOrdinal("LocationID")) ? default(int) : reader.GetInt32(reader.GetOrdinal("LocationID")),
                          JobID = reader.IsDBNull(reader.GetOrdinal("JobID")) ? default(long) : reader.GetInt64(reader.GetOrdinal("JobID")),
                          SampleID = reader.IsDBNull(reader.GetOrdinal("SampleID")) ? default(long) : reader.GetInt64(reader.GetOrdinal("SampleID")),
                          SuiteID = reader.IsDBNull(reader.GetOrdinal("SuiteID")) ? default(int) : reader.GetInt32(reader.GetOrdinal("SuiteID")),
                          SuiteReplicateCount = reader.IsDBNull(reader.GetOrdinal("SuiteReplicateCount")) ? null : reader.GetInt16(reader.GetOrdinal("SuiteReplicateCount")),
                          StatusID = reader.IsDBNull(reader.GetOrdinal("StatusID")) ? null : reader.GetInt32(reader.GetOrdinal("StatusID")),
                          SequenceNo = reader.IsDBNull(reader.GetOrdinal("SequenceNo")) ? null : reader.GetInt32(reader.GetOrdinal("SequenceNo")),
                          DateStarted = reader.IsDBNull(reader.GetOrdinal("DateStarted")) ? null : reader.GetDateTime(reader.GetOrdinal("DateStarted")),
                          StartedBy = reader.IsDBNull(reader.GetOrdinal("StartedBy")) ? null : reader.GetString(reader.GetOrdinal("StartedBy")),
                          DateFinished = reader.IsDBNull(reader.GetOrdinal("DateFinished")) ? null : reader.GetDateTime(reader.GetOrdinal("DateFinished")),
                          FinishedBy = reader.IsDBNull(reader.GetOrdinal("FinishedBy")) ? null : reader.GetString(reader.GetOrdinal("FinishedBy")),
                          DateApproved = reader.IsDBNull(reader.GetOrdinal("DateApproved")) ? null : reader.GetDateTime(reader.GetOrdinal("DateApproved")),
                          ApprovedBy = reader.IsDBNull(reader.GetOrdinal("ApprovedBy")) ? null : reader.GetString(reader.GetOrdinal("ApprovedBy")),
                          ReportedOn = reader.IsDBNull(reader.GetOrdinal("ReportedOn")) ? null : reader.GetDateTime(reader.GetOrdinal("ReportedOn")),
                          ReportedBy = reader.IsDBNull(reader.GetOrdinal("ReportedBy")) ? null : reader.GetString(reader.GetOrdinal("ReportedBy")),
                          ReportedName = reader.IsDBNull(reader.GetOrdinal("ReportedName")) ? null : reader.GetString(reader.GetOrdinal("ReportedName")),
                          InvoicedOn = reader.IsDBNull(reader.GetOrdinal("InvoicedOn")) ? null : reader.GetDateTime(reader.GetOrdinal("InvoicedOn")),
                          InvoicedBy = reader.IsDBNull(reader.GetOrdinal("InvoicedBy")) ? null : reader.GetString(reader.GetOrdinal("InvoicedBy")),
                          CancelledOn = reader.IsDBNull(reader.GetOrdinal("CancelledOn")) ? null : reader.GetDateTime(reader.GetOrdinal("CancelledOn")),
                          CancelledBy = reader.IsDBNull(reader.GetOrdinal("CancelledBy")) ? null : reader.GetString(reader.GetOrdinal("CancelledBy")),
                          Flag = reader.IsDBNull(reader.GetOrdinal("Flag")) ? null : reader.GetInt32(reader.GetOrdinal("Flag")),
                          AnalysisLocationID = reader.IsDBNull(reader.GetOrdinal("AnalysisLocationID")) ? null : reader.GetInt32(reader.GetOrdinal("AnalysisLocationID")),
                          CreatedBy = reader.IsDBNull(reader.GetOrdinal("CreatedBy")) ? null : reader.GetString(reader.GetOrdinal("CreatedBy")),
                          CreatedOn = reader.IsDBNull(reader.GetOrdinal("CreatedOn")) ? null : reader.GetDateTime(reader.GetOrdinal("CreatedOn")),
                          LastUpdatedBy = reader.IsDBNull(reader.GetOrdinal("LastUpdatedBy")) ? null : reader.GetString(reader.GetOrdinal("LastUpdatedBy")),
                          LastUpdatedOn = reader.IsDBNull(reader.GetOrdinal("LastUpdatedOn")) ? null : reader.GetDateTime(reader.GetOrdinal("LastUpdatedOn")),
                          InvoiceGroupID = reader.IsDBNull(reader.GetOrdinal("InvoiceGroupID")) ? null : reader.GetInt32(reader.GetOrdinal("InvoiceGroupID")),
                          InvoiceBasis = reader.IsDBNull(reader.GetOrdinal("InvoiceBasis")) ? null : reader.GetString(reader.GetOrdinal("InvoiceBasis")),
                          InvoiceID = reader.IsDBNull(reader.GetOrdinal("InvoiceID")) ? null : reader.GetInt32(reader.GetOrdinal("InvoiceID")),
                          InstrumentID = reader.IsDBNull(reader.GetOrdinal("InstrumentID")) ? null : reader.GetInt32(reader.GetOrdinal("InstrumentID")),
                          Instruction = reader.IsDBNull(reader.GetOrdinal("Instruction")) ? null : reader.GetString(reader.GetOrdinal("Instruction")),
                          AssignedTo = reader.IsDBNull(reader.GetOrdinal("AssignedTo")) ? null : reader.GetString(reader.GetOrdinal("AssignedTo")),
                          AssignedBy = reader.IsDBNull(reader.GetOrdinal("AssignedBy")) ? null : reader.GetString(reader.GetOrdinal("AssignedBy")),
                          DateAssigned = reader.IsDBNull(reader.GetOrdinal("DateAssigned")) ? null : reader.GetDateTime(reader.GetOrdinal("DateAssigned")),
                          AnalysisRequiredOn = reader.IsDBNull(reader.GetOrdinal("AnalysisRequiredOn")) ? null : reader.GetDateTime(reader.GetOrdinal("AnalysisRequiredOn")),
                          PendingSignOffBy = reader.IsDBNull(reader.GetOrdinal("PendingSignOffBy")) ? null : reader.GetString(reader.GetOrdinal("PendingSignOffBy")),
                          PendingSignOffOn = reader.IsDBNull(reader.GetOrdinal("PendingSignOffOn")) ? null : reader.GetDateTime(reader.GetOrdinal("PendingSignOffOn")),
                          AssignedSupervisor = reader.IsDBNull(reader.GetOrdinal("AssignedSupervisor")) ? null : reader.GetString(reader.GetOrdinal("AssignedSupervisor")),
                          TestRunBy = reader.IsDBNull(reader.GetOrdinal("TestRunBy")) ? null : reader.GetString(reader.GetOrdinal("TestRunBy")),
                          StandardRevNo = reader.IsDBNull(reader.GetOrdinal("StandardRevNo")) ? null : reader.GetString(reader.GetOrdinal("StandardRevNo")),
                          PreFormedHeaderID = reader.IsDBNull(reader.GetOrdinal("PreFormedHeaderID")) ? null : reader.GetInt32(reader.GetOrdinal("PreFormedHeaderID")),
                          SourceSystemTestID = reader.IsDBNull(reader.GetOrdinal("SourceSystemTestID")) ? null : reader.GetString(reader.GetOrdinal("SourceSystemTestID")),
                          AnalysisCode = reader.IsDBNull(reader.GetOrdinal("AnalysisCode")) ? null : reader.GetString(reader.GetOrdinal("AnalysisCode")),
                          OriginatorTestID = reader.IsDBNull(reader.GetOrdinal("OriginatorTestID")) ? null : reader.GetInt64(reader.GetOrdinal("OriginatorTestID"))
                          };
            // Returns the new object in every case. The reader is neither advanced nor closed
            // here, so looping over rows and releasing the reader remain the caller's job.
            return result;
        }
    }
}
