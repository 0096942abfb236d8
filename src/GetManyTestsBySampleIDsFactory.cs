/*
 * Maps one result row to a Test by looking up each column by name, skipping NULLs, and reading the
 * value with a getter fixed to that column's expected type. It reads exactly the same columns with
 * the same getters as CreateAndGetTestsFactory, so a change to the shape of the Test result set
 * has to be made in both. The reader must already be on a row when Construct is called, and
 * Construct is called once for each row.
 */
using System.Data;

using BraveNor.LIMS.DAL.BusinessEntities;

namespace BraveNor.LIMS.DAL.DataAccess
{
	internal class GetManyTestsBySampleIDsFactory : IDomainObjectFactory<Test>
	{
		#region - IDomainObjectFactory Members -

		/// <summary>
		/// Names are resolved through GetOrdinal, which throws when the result set has no column of
		/// that name, so every column below is required even when it is always NULL.
		/// </summary>
		public Test Construct(IDataReader reader)
		{
			Test test = new Test();
			// This variable holds only the most recent lookup; each block uses it before the next
			// lookup replaces it.
			int ordinal;

			ordinal = reader.GetOrdinal("TestID");
			// The NULL check must come before the getter, because the typed getters cannot return
			// a NULL and throw instead.
			if(!reader.IsDBNull(ordinal))
			{
				// TestID is read as a 64-bit value, like JobID, SampleID and OriginatorTestID
				// below; a column of a different integer type fails the cast rather than being
				// converted.
				test.TestID = reader.GetInt64(ordinal);
			}
			ordinal = reader.GetOrdinal("LocationID");
			if(!reader.IsDBNull(ordinal))
			{
				test.LocationID = reader.GetInt32(ordinal);
			}
			ordinal = reader.GetOrdinal("JobID");
			if(!reader.IsDBNull(ordinal))
			{
				test.JobID = reader.GetInt64(ordinal);
			}
			ordinal = reader.GetOrdinal("SampleID");
			if(!reader.IsDBNull(ordinal))
			{
				test.SampleID = reader.GetInt64(ordinal);
			}
			ordinal = reader.GetOrdinal("SuiteID");
			if(!reader.IsDBNull(ordinal))
			{
				test.SuiteID = reader.GetInt32(ordinal);
			}
			ordinal = reader.GetOrdinal("SuiteReplicateCount");
			if(!reader.IsDBNull(ordinal))
			{
				// SuiteReplicateCount is read with GetInt16, so the column must be a smallint; an
				// int column throws at this point.
				test.SuiteReplicateCount = reader.GetInt16(ordinal);
			}
			ordinal = reader.GetOrdinal("StatusID");
			if(!reader.IsDBNull(ordinal))
			{
				test.StatusID = reader.GetInt32(ordinal);
			}
			ordinal = reader.GetOrdinal("SequenceNo");
			if(!reader.IsDBNull(ordinal))
			{
				test.SequenceNo = reader.GetInt32(ordinal);
			}

			ordinal = reader.GetOrdinal("DateStarted");
			if(!reader.IsDBNull(ordinal))
			{
				// Every date column passes through GetDateTime, so a NULL date is left unset on
				// the Test instead of becoming a default date.
				test.DateStarted = reader.GetDateTime(ordinal);
			}
			ordinal = reader.GetOrdinal("StartedBy");
			if(!reader.IsDBNull(ordinal))
			{
				// A string is taken as returned; only a database NULL leaves the property
				// untouched, while an empty string is still assigned.
				test.StartedBy = reader.GetString(ordinal);
			}
			ordinal = reader.GetOrdinal("DateFinished");
			if(!reader.IsDBNull(ordinal))
			{
				test.DateFinished = reader.GetDateTime(ordinal);
			}
			ordinal = reader.GetOrdinal("FinishedBy");
			if(!reader.IsDBNull(ordinal))
			{
				test.FinishedBy = reader.GetString(ordinal);
			}
			ordinal = reader.GetOrdinal("DateApproved");
			if(!reader.IsDBNull(ordinal))
			{
				test.DateApproved = reader.GetDateTime(ordinal);
			}
			ordinal = reader.GetOrdinal("ApprovedBy");
			if(!reader.IsDBNull(ordinal))
			{
				test.ApprovedBy = reader.GetString(ordinal);
			}
			ordinal = reader.GetOrdinal("ReportedOn");
			if(!reader.IsDBNull(ordinal))
			{
				test.ReportedOn = reader.GetDateTime(ordinal);
			}
			ordinal = reader.GetOrdinal("ReportedBy");
			if(!reader.IsDBNull(ordinal))
			{
				test.ReportedBy = reader.GetString(ordinal);
			}
			ordinal = reader.GetOrdinal("ReportedName");
			if(!reader.IsDBNull(ordinal))
			{
				test.ReportedName = reader.GetString(ordinal);
			}
			ordinal = reader.GetOrdinal("InvoicedOn");
			if(!reader.IsDBNull(ordinal))
			{
				test.InvoicedOn = reader.GetDateTime(ordinal);
			}
			ordinal = reader.GetOrdinal("InvoicedBy");
			if(!reader.IsDBNull(ordinal))
			{
				test.InvoicedBy = reader.GetString(ordinal);
			}
			ordinal = reader.GetOrdinal("CancelledOn");
			if(!reader.IsDBNull(ordinal))
			{
				test.CancelledOn = reader.GetDateTime(ordinal);
			}
			ordinal = reader.GetOrdinal("CancelledBy");
			if(!reader.IsDBNull(ordinal))
			{
				test.CancelledBy = reader.GetString(ordinal);
			}
			ordinal = reader.GetOrdinal("Flag");
			if(!reader.IsDBNull(ordinal))
			{
				test.Flag = reader.GetInt32(ordinal);
			}
			ordinal = reader.GetOrdinal("AnalysisLocationID");
			if(!reader.IsDBNull(ordinal))
			{
				test.AnalysisLocationID = reader.GetInt32(ordinal);
			}

			// The audit columns come next, in the same pattern: each is set only when the row
			// holds a value for it.
			ordinal = reader.GetOrdinal("CreatedBy");
			if(!reader.IsDBNull(ordinal))
			{
				test.CreatedBy = reader.GetString(ordinal);
			}
			ordinal = reader.GetOrdinal("CreatedOn");
			if(!reader.IsDBNull(ordinal))
			{
				test.CreatedOn = reader.GetDateTime(ordinal);
			}
			ordinal = reader.GetOrdinal("LastUpdatedBy");
			if(!reader.IsDBNull(ordinal))
			{
				test.LastUpdatedBy = reader.GetString(ordinal);
			}
			ordinal = reader.GetOrdinal("LastUpdatedOn");
			if(!reader.IsDBNull(ordinal))
			{
				test.LastUpdatedOn = reader.GetDateTime(ordinal);
			}
			ordinal = reader.GetOrdinal("InvoiceGroupID");
			if(!reader.IsDBNull(ordinal))
			{
				test.InvoiceGroupID = reader.GetInt32(ordinal);
			}
			ordinal = reader.GetOrdinal("InvoiceBasis");
			if(!reader.IsDBNull(ordinal))
			{
				test.InvoiceBasis = reader.GetString(ordinal);
			}
			ordinal = reader.GetOrdinal("InvoiceID");
			if(!reader.IsDBNull(ordinal))
			{
				test.InvoiceID = reader.GetInt32(ordinal);
			}

			ordinal = reader.GetOrdinal("InstrumentID");
			if(!reader.IsDBNull(ordinal))
			{
				test.InstrumentID = reader.GetInt32(ordinal);
			}
			ordinal = reader.GetOrdinal("Instruction");
			if(!reader.IsDBNull(ordinal))
			{
				test.Instruction = reader.GetString(ordinal);
			}
			ordinal = reader.GetOrdinal("AssignedTo");
			if(!reader.IsDBNull(ordinal))
			{
				test.AssignedTo = reader.GetString(ordinal);
			}
			ordinal = reader.GetOrdinal("AssignedBy");
			if(!reader.IsDBNull(ordinal))
			{
				test.AssignedBy = reader.GetString(ordinal);
			}
			ordinal = reader.GetOrdinal("DateAssigned");
			if(!reader.IsDBNull(ordinal))
			{
				test.DateAssigned = reader.GetDateTime(ordinal);
			}
			ordinal = reader.GetOrdinal("AnalysisRequiredOn");
			if(!reader.IsDBNull(ordinal))
			{
				test.AnalysisRequiredOn = reader.GetDateTime(ordinal);
			}
			ordinal = reader.GetOrdinal("PendingSignOffBy");
			if(!reader.IsDBNull(ordinal))
			{
				test.PendingSignOffBy = reader.GetString(ordinal);
			}
			ordinal = reader.GetOrdinal("PendingSignOffOn");
			if(!reader.IsDBNull(ordinal))
			{
				test.PendingSignOffOn = reader.GetDateTime(ordinal);
			}
			ordinal = reader.GetOrdinal("AssignedSupervisor");
			if(!reader.IsDBNull(ordinal))
			{
				test.AssignedSupervisor = reader.GetString(ordinal);
			}
			ordinal = reader.GetOrdinal("TestRunBy");
			if(!reader.IsDBNull(ordinal))
			{
				test.TestRunBy = reader.GetString(ordinal);
			}
			ordinal = reader.GetOrdinal("StandardRevNo");
			if(!reader.IsDBNull(ordinal))
			{
				test.StandardRevNo = reader.GetString(ordinal);
			}
			ordinal = reader.GetOrdinal("PreFormedHeaderID");
			if(!reader.IsDBNull(ordinal))
			{
				test.PreFormedHeaderID = reader.GetInt32(ordinal);
			}
			ordinal = reader.GetOrdinal("SourceSystemTestID");
			if(!reader.IsDBNull(ordinal))
			{
				test.SourceSystemTestID = reader.GetString(ordinal);
			}
			ordinal = reader.GetOrdinal("AnalysisCode");
			if(!reader.IsDBNull(ordinal))
			{
				test.AnalysisCode = reader.GetString(ordinal);
			}
			ordinal = reader.GetOrdinal("OriginatorTestID");
			if(!reader.IsDBNull(ordinal))
			{
				test.OriginatorTestID = reader.GetInt64(ordinal);
			}

			// Only columns that were not NULL have been assigned. The reader stays on its current
			// row, and its position and lifetime belong to the caller.
			return test;
		}

		#endregion
	}
}
