/*
 * Builds one Test entity from the current row of a GetTestSearch result set. Construct first reads
 * RCount, then the same columns with the same typed getters as GetTestByTestIDFactory. A value is
 * copied only when the column is not database NULL, so the two factories fill identical properties
 * from identical columns, apart from RCount. The class holds no fields and never advances the
 * reader, so the calling loop must call Read before each row. Because GetOrdinal works by name, a
 * search result set lacking any of these columns, RCount included, makes Construct throw.
 */
using System.Data;
using System.Data.Common;
using System.Linq;
using System.Text;

using Microsoft.Practices.EnterpriseLibrary.Data;

using BraveNor.LIMS.DAL.BusinessEntities;
using BraveNor.LIMS.DAL.DataAccess.Generic;

namespace BraveNor.LIMS.DAL.DataAccess {
    /// <summary>
    /// Factory class which is responsible for constructing Test objects
    /// from a data reader.
    /// </summary>
    /// <remarks>
    /// Generally this kind of logic is resposible for constructing multiple
    /// domain objects from a data reader.  In this case we are just populating
    /// one domain object.
    /// </remarks>
    internal class GetTestSearchFactory :
          IDomainObjectFactory<Test> {

        #region IDomainObjectFactory members

        /// <summary>
        /// This code reads a row from the data reader and constructs
        /// a Test object from that data.
        /// </summary>
        public Test Construct(IDataReader reader) {
            // Each call starts from a new Test, so rows in a multi-row search result never share
            // or inherit property values from one another.
            Test dbItem = new Test();

            // RCount is the one column this factory reads that GetTestByTestIDFactory does not. A
            // result set without it cannot be fed through this method.
            int ordinal = reader.GetOrdinal("RCount");
            if (!reader.IsDBNull(ordinal)) {
                // RCount is taken as a 32-bit integer and stored on the entity built from this
                // row. Its value comes entirely from the result set, since nothing here computes
                // or checks it.
                dbItem.RCount = reader.GetInt32(ordinal);
            }

            // TestID comes back through GetInt64, the same width as the DbType.Int64 testID
            // parameter that GetTestSearchSelectionFactory sends.
            ordinal = reader.GetOrdinal("TestID");
            if (!reader.IsDBNull(ordinal)) {
                dbItem.TestID = reader.GetInt64(ordinal);
            }

            ordinal = reader.GetOrdinal("LocationID");
            if (!reader.IsDBNull(ordinal)) {
                dbItem.LocationID = reader.GetInt32(ordinal);
            }

            ordinal = reader.GetOrdinal("JobID");
            if (!reader.IsDBNull(ordinal)) {
                dbItem.JobID = reader.GetInt64(ordinal);
            }

            ordinal = reader.GetOrdinal("SampleID");
            if (!reader.IsDBNull(ordinal)) {
                dbItem.SampleID = reader.GetInt64(ordinal);
            }

            ordinal = reader.GetOrdinal("SuiteID");
            if (!reader.IsDBNull(ordinal)) {
                dbItem.SuiteID = reader.GetInt32(ordinal);
            }

            ordinal = reader.GetOrdinal("SuiteReplicateCount");
            if (!reader.IsDBNull(ordinal)) {
                // The result column has to be a 16-bit integer for GetInt16 to succeed, whatever
                // type the search criterion had. GetTestSearchIdentity holds SuiteReplicateCount
                // as int?.
                dbItem.SuiteReplicateCount = reader.GetInt16(ordinal);
            }

            ordinal = reader.GetOrdinal("StatusID");
            if (!reader.IsDBNull(ordinal)) {
                dbItem.StatusID = reader.GetInt32(ordinal);
            }

            ordinal = reader.GetOrdinal("SequenceNo");
            if (!reader.IsDBNull(ordinal)) {
                dbItem.SequenceNo = reader.GetInt32(ordinal);
            }

            // Take a search row where DateStarted has a value and DateFinished is NULL.
            // DateStarted is assigned here, and the DateFinished block below is skipped, leaving
            // that property at its constructor default.
            ordinal = reader.GetOrdinal("DateStarted");
            if (!reader.IsDBNull(ordinal)) {
                dbItem.DateStarted = reader.GetDateTime(ordinal);
            }

            ordinal = reader.GetOrdinal("StartedBy");
            if (!reader.IsDBNull(ordinal)) {
                dbItem.StartedBy = reader.GetString(ordinal);
            }

            ordinal = reader.GetOrdinal("DateFinished");
            if (!reader.IsDBNull(ordinal)) {
                dbItem.DateFinished = reader.GetDateTime(ordinal);
            }

            ordinal = reader.GetOrdinal("FinishedBy");
            if (!reader.IsDBNull(ordinal)) {
                dbItem.FinishedBy = reader.GetString(ordinal);
            }

            ordinal = reader.GetOrdinal("DateApproved");
            if (!reader.IsDBNull(ordinal)) {
                dbItem.DateApproved = reader.GetDateTime(ordinal);
            }

            ordinal = reader.GetOrdinal("ApprovedBy");
            if (!reader.IsDBNull(ordinal)) {
                dbItem.ApprovedBy = reader.GetString(ordinal);
            }

            ordinal = reader.GetOrdinal("ReportedOn");
            if (!reader.IsDBNull(ordinal)) {
                dbItem.ReportedOn = reader.GetDateTime(ordinal);
            }

            ordinal = reader.GetOrdinal("ReportedBy");
            if (!reader.IsDBNull(ordinal)) {
                dbItem.ReportedBy = reader.GetString(ordinal);
            }

            ordinal = reader.GetOrdinal("ReportedName");
            if (!reader.IsDBNull(ordinal)) {
                dbItem.ReportedName = reader.GetString(ordinal);
            }

            ordinal = reader.GetOrdinal("InvoicedOn");
            if (!reader.IsDBNull(ordinal)) {
                dbItem.InvoicedOn = reader.GetDateTime(ordinal);
            }

            ordinal = reader.GetOrdinal("InvoicedBy");
            if (!reader.IsDBNull(ordinal)) {
                dbItem.InvoicedBy = reader.GetString(ordinal);
            }

            ordinal = reader.GetOrdinal("CancelledOn");
            if (!reader.IsDBNull(ordinal)) {
                dbItem.CancelledOn = reader.GetDateTime(ordinal);
            }

            ordinal = reader.GetOrdinal("CancelledBy");
            if (!reader.IsDBNull(ordinal)) {
                dbItem.CancelledBy = reader.GetString(ordinal);
            }

            // Flag is copied as an unmodified 32-bit integer, the same type the search command
            // declares for its flag criterion.
            ordinal = reader.GetOrdinal("Flag");
            if (!reader.IsDBNull(ordinal)) {
                dbItem.Flag = reader.GetInt32(ordinal);
            }

            ordinal = reader.GetOrdinal("AnalysisLocationID");
            if (!reader.IsDBNull(ordinal)) {
                dbItem.AnalysisLocationID = reader.GetInt32(ordinal);
            }

            ordinal = reader.GetOrdinal("CreatedBy");
            if (!reader.IsDBNull(ordinal)) {
                dbItem.CreatedBy = reader.GetString(ordinal);
            }

            ordinal = reader.GetOrdinal("CreatedOn");
            if (!reader.IsDBNull(ordinal)) {
                dbItem.CreatedOn = reader.GetDateTime(ordinal);
            }

            ordinal = reader.GetOrdinal("LastUpdatedBy");
            if (!reader.IsDBNull(ordinal)) {
                dbItem.LastUpdatedBy = reader.GetString(ordinal);
            }

            ordinal = reader.GetOrdinal("LastUpdatedOn");
            if (!reader.IsDBNull(ordinal)) {
                dbItem.LastUpdatedOn = reader.GetDateTime(ordinal);
            }

            // The invoice, instrument and assignment columns from here to AnalysisRequiredOn are
            // read back even though the command built from GetTestSearchIdentity passes no
            // parameter for any of them.
            ordinal = reader.GetOrdinal("InvoiceGroupID");
            if (!reader.IsDBNull(ordinal)) {
                dbItem.InvoiceGroupID = reader.GetInt32(ordinal);
            }

            ordinal = reader.GetOrdinal("InvoiceBasis");
            if (!reader.IsDBNull(ordinal)) {
                dbItem.InvoiceBasis = reader.GetString(ordinal);
            }

            ordinal = reader.GetOrdinal("InvoiceID");
            if (!reader.IsDBNull(ordinal)) {
                dbItem.InvoiceID = reader.GetInt32(ordinal);
            }

            ordinal = reader.GetOrdinal("InstrumentID");
            if (!reader.IsDBNull(ordinal)) {
                dbItem.InstrumentID = reader.GetInt32(ordinal);
            }

            ordinal = reader.GetOrdinal("Instruction");
            if (!reader.IsDBNull(ordinal)) {
                dbItem.Instruction = reader.GetString(ordinal);
            }

            ordinal = reader.GetOrdinal("AssignedTo");
            if (!reader.IsDBNull(ordinal)) {
                dbItem.AssignedTo = reader.GetString(ordinal);
            }

            ordinal = reader.GetOrdinal("AssignedBy");
            if (!reader.IsDBNull(ordinal)) {
                dbItem.AssignedBy = reader.GetString(ordinal);
            }

            ordinal = reader.GetOrdinal("DateAssigned");
            if (!reader.IsDBNull(ordinal)) {
                dbItem.DateAssigned = reader.GetDateTime(ordinal);
            }

            ordinal = reader.GetOrdinal("AnalysisRequiredOn");
            if (!reader.IsDBNull(ordinal)) {
                dbItem.AnalysisRequiredOn = reader.GetDateTime(ordinal);
            }

            ordinal = reader.GetOrdinal("PendingSignOffBy");
            if (!reader.IsDBNull(ordinal)) {
                dbItem.PendingSignOffBy = reader.GetString(ordinal);
            }

            ordinal = reader.GetOrdinal("PendingSignOffOn");
            if (!reader.IsDBNull(ordinal)) {
                dbItem.PendingSignOffOn = reader.GetDateTime(ordinal);
            }

            // GetString has no way to return a database NULL, so each string column is checked
            // first. A NULL AssignedSupervisor therefore stays at the entity's default.
            ordinal = reader.GetOrdinal("AssignedSupervisor");
            if (!reader.IsDBNull(ordinal)) {
                dbItem.AssignedSupervisor = reader.GetString(ordinal);
            }

            ordinal = reader.GetOrdinal("TestRunBy");
            if (!reader.IsDBNull(ordinal)) {
                dbItem.TestRunBy = reader.GetString(ordinal);
            }

            ordinal = reader.GetOrdinal("StandardRevNo");
            if (!reader.IsDBNull(ordinal)) {
                dbItem.StandardRevNo = reader.GetString(ordinal);
            }

            ordinal = reader.GetOrdinal("PreFormedHeaderID");
            if (!reader.IsDBNull(ordinal)) {
                dbItem.PreFormedHeaderID = reader.GetInt32(ordinal);
            }

            ordinal = reader.GetOrdinal("SourceSystemTestID");
            if (!reader.IsDBNull(ordinal)) {
                dbItem.SourceSystemTestID = reader.GetString(ordinal);
            }

            ordinal = reader.GetOrdinal("AnalysisCode");
            if (!reader.IsDBNull(ordinal)) {
                dbItem.AnalysisCode = reader.GetString(ordinal);
            }

            // OriginatorTestID is the last column read. Extra columns in the result set are
            // ignored until a block like these names them.
            ordinal = reader.GetOrdinal("OriginatorTestID");
            if (!reader.IsDBNull(ordinal)) {
                dbItem.OriginatorTestID = reader.GetInt64(ordinal);
            }

            // A non-null Test is returned for every row that reaches this point. A search row that
            // is NULL apart from RCount yields an entity with only RCount set on top of
            // constructor defaults.
            return dbItem;
        }

        #endregion
    }
}
