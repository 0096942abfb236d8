/*
 * Turns the current row of a data reader into one Test entity for the GetTestByTestID lookup.
 * Construct looks up each named column and checks it for database NULL. Only when a value is
 * present does it copy the value into the matching Test property through the reader's typed
 * getter. NULL columns leave that property as new Test() set it. No state is kept between calls,
 * and Read is never called here, so the caller must already have moved the reader onto a row. The
 * result set must contain every column named here, because a name that is not found makes
 * GetOrdinal throw before any entity is returned.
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
    internal sealed class GetTestByTestIDFactory :
          IDomainObjectFactory<Test> {

        #region IDomainObjectFactory members

        /// <summary>
        /// This code reads a row from the data reader and constructs
        /// a Test object from that data.
        /// </summary>
        public Test Construct(IDataReader reader) {
            // A fresh entity per call means no values carry over from one row to the next.
            // Whatever the Test constructor assigns is the fallback for every NULL column below.
            Test dbItem = new Test();

            // The ordinal is looked up by column name on each call, so the column order of the
            // result set does not matter, but the names must match. GetOrdinal raises
            // IndexOutOfRangeException for a name that is absent.
            int ordinal = reader.GetOrdinal("TestID");
            // Typed getters such as GetInt64 cannot return a database NULL, so each read is
            // guarded. With TestID NULL the assignment is skipped and TestID keeps its default
            // instead of the read failing.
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
                // GetInt16 is used here, unlike the 32-bit reads around it, so the column has to
                // come back as a 16-bit integer for the read to succeed. A stored count of 2 is
                // assigned as 2.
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

            // Date columns go through GetDateTime. A row with DateStarted set but DateFinished
            // NULL ends up with only DateStarted assigned, and DateFinished stays at the entity's
            // default.
            ordinal = reader.GetOrdinal("DateStarted");
            if (!reader.IsDBNull(ordinal)) {
                dbItem.DateStarted = reader.GetDateTime(ordinal);
            }

            ordinal = reader.GetOrdinal("StartedBy");
            if (!reader.IsDBNull(ordinal)) {
                // String columns are guarded the same way, so a NULL StartedBy leaves the property
                // untouched rather than assigning an empty string.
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

            // Flag is copied as a raw 32-bit integer; nothing here interprets its bits or checks
            // its range.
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

            // InvoiceGroupID through AnalysisRequiredOn have no matching criterion in
            // GetTestSearchIdentity, and neither do SourceSystemTestID and OriginatorTestID below.
            // They are read back here, but no command built in this document filters on them.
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

            // OriginatorTestID is read as a 64-bit integer like TestID, JobID and SampleID. The
            // other numeric ID columns use GetInt32, and SourceSystemTestID is read as a string.
            ordinal = reader.GetOrdinal("OriginatorTestID");
            if (!reader.IsDBNull(ordinal)) {
                dbItem.OriginatorTestID = reader.GetInt64(ordinal);
            }

            // The entity is returned whether or not any column held data. A row that is NULL in
            // every column still yields a non-null Test carrying only constructor defaults.
            return dbItem;
        }

        #endregion
    }
}
