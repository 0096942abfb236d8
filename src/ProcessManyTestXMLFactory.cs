/*
 * Turns the current row of an IDataReader into a new Test entity, as the
 * IDomainObjectFactory<Test> implementation. Construct reads only the row the caller has already
 * moved to. It never calls Read or closes the reader, so moving through rows and disposing the
 * reader are left to the caller. Each column is looked up by name, checked for DBNull and copied
 * into the matching property with a typed getter. A null column is skipped, so that property keeps
 * whatever value a new Test starts with.
 */
using System.Data;
using BraveNor.LIMS.DAL.DataAccess.Generic;
using BraveNor.LIMS.DAL.BusinessEntities;

namespace BraveNor.LIMS.DAL.DataAccess {
	/// <summary>
	/// Constructs objects of type Test
	/// </summary>
	internal class ProcessManyTestXMLFactory : IDomainObjectFactory<Test> {

		#region IDomainObjectFactory<Test> Members

		/// <summary>
		/// Construct a new object populated with data from the supplied reader
		/// </summary>
		/// <param name="reader">A <see cref="IDataReader"/> containing the fields necessary to populate to create an object</param>
		/// <returns>An fully populated object</returns>
		public Test Construct(IDataReader reader) {
			// A new instance is made on every call, so nothing is shared between rows, and any
			// property whose column is null keeps the value the constructor gave it.
			Test item = new Test();

			// Ordinals are looked up by name on every call rather than cached, so column order in
			// the result set does not matter. GetOrdinal fails for an absent column, though, so
			// every name read here must be present in the result set even when its value is null.
			int iTestID = reader.GetOrdinal("TestID");
			if (!reader.IsDBNull(iTestID))
				item.TestID = reader.GetInt64(iTestID);
			int iLocationID = reader.GetOrdinal("LocationID");
			if (!reader.IsDBNull(iLocationID))
				item.LocationID = reader.GetInt32(iLocationID);
			int iJobID = reader.GetOrdinal("JobID");
			if (!reader.IsDBNull(iJobID))
				item.JobID = reader.GetInt64(iJobID);
			int iSampleID = reader.GetOrdinal("SampleID");
			if (!reader.IsDBNull(iSampleID))
				item.SampleID = reader.GetInt64(iSampleID);
			int iSuiteID = reader.GetOrdinal("SuiteID");
			if (!reader.IsDBNull(iSuiteID))
				item.SuiteID = reader.GetInt32(iSuiteID);
			// Unlike the 32- and 64-bit integers around it, this column is read with GetInt16, so
			// it is expected to hold a 16-bit integer.
			int iSuiteReplicateCount = reader.GetOrdinal("SuiteReplicateCount");
			if (!reader.IsDBNull(iSuiteReplicateCount))
				item.SuiteReplicateCount = reader.GetInt16(iSuiteReplicateCount);
			int iStatusID = reader.GetOrdinal("StatusID");
			if (!reader.IsDBNull(iStatusID))
				item.StatusID = reader.GetInt32(iStatusID);
			int iSequenceNo = reader.GetOrdinal("SequenceNo");
			if (!reader.IsDBNull(iSequenceNo))
				item.SequenceNo = reader.GetInt32(iSequenceNo);
			// Each date column and the user column next to it are checked separately, so a row may
			// fill one and leave the other null, and the entity mirrors that exactly.
			int iDateStarted = reader.GetOrdinal("DateStarted");
			if (!reader.IsDBNull(iDateStarted))
				item.DateStarted = reader.GetDateTime(iDateStarted);
			int iStartedBy = reader.GetOrdinal("StartedBy");
			if (!reader.IsDBNull(iStartedBy))
				item.StartedBy = reader.GetString(iStartedBy);
			int iDateFinished = reader.GetOrdinal("DateFinished");
			if (!reader.IsDBNull(iDateFinished))
				item.DateFinished = reader.GetDateTime(iDateFinished);
			int iFinishedBy = reader.GetOrdinal("FinishedBy");
			if (!reader.IsDBNull(iFinishedBy))
				item.FinishedBy = reader.GetString(iFinishedBy);
			int iDateApproved = reader.GetOrdinal("DateApproved");
			if (!reader.IsDBNull(iDateApproved))
				item.DateApproved = reader.GetDateTime(iDateApproved);
			int iApprovedBy = reader.GetOrdinal("ApprovedBy");
			if (!reader.IsDBNull(iApprovedBy))
				item.ApprovedBy = reader.GetString(iApprovedBy);
			int iReportedOn = reader.GetOrdinal("ReportedOn");
			if (!reader.IsDBNull(iReportedOn))
				item.ReportedOn = reader.GetDateTime(iReportedOn);
			int iReportedBy = reader.GetOrdinal("ReportedBy");
			if (!reader.IsDBNull(iReportedBy))
				item.ReportedBy = reader.GetString(iReportedBy);
			int iReportedName = reader.GetOrdinal("ReportedName");
			if (!reader.IsDBNull(iReportedName))
				item.ReportedName = reader.GetString(iReportedName);
			int iInvoicedOn = reader.GetOrdinal("InvoicedOn");
			if (!reader.IsDBNull(iInvoicedOn))
				item.InvoicedOn = reader.GetDateTime(iInvoicedOn);
			int iInvoicedBy = reader.GetOrdinal("InvoicedBy");
			if (!reader.IsDBNull(iInvoicedBy))
				item.InvoicedBy = reader.GetString(iInvoicedBy);
			int iCancelledOn = reader.GetOrdinal("CancelledOn");
			if (!reader.IsDBNull(iCancelledOn))
				item.CancelledOn = reader.GetDateTime(iCancelledOn);
			int iCancelledBy = reader.GetOrdinal("CancelledBy");
			if (!reader.IsDBNull(iCancelledBy))
				item.CancelledBy = reader.GetString(iCancelledBy);
			// Flag is copied as a plain 32-bit integer with no interpretation; its meaning is left
			// to whatever reads the entity.
			int iFlag = reader.GetOrdinal("Flag");
			if (!reader.IsDBNull(iFlag))
				item.Flag = reader.GetInt32(iFlag);
			int iAnalysisLocationID = reader.GetOrdinal("AnalysisLocationID");
			if (!reader.IsDBNull(iAnalysisLocationID))
				item.AnalysisLocationID = reader.GetInt32(iAnalysisLocationID);
			int iCreatedBy = reader.GetOrdinal("CreatedBy");
			if (!reader.IsDBNull(iCreatedBy))
				item.CreatedBy = reader.GetString(iCreatedBy);
			int iCreatedOn = reader.GetOrdinal("CreatedOn");
			if (!reader.IsDBNull(iCreatedOn))
				item.CreatedOn = reader.GetDateTime(iCreatedOn);
			int iLastUpdatedBy = reader.GetOrdinal("LastUpdatedBy");
			if (!reader.IsDBNull(iLastUpdatedBy))
				item.LastUpdatedBy = reader.GetString(iLastUpdatedBy);
			int iLastUpdatedOn = reader.GetOrdinal("LastUpdatedOn");
			if (!reader.IsDBNull(iLastUpdatedOn))
				item.LastUpdatedOn = reader.GetDateTime(iLastUpdatedOn);
			int iInvoiceGroupID = reader.GetOrdinal("InvoiceGroupID");
			if (!reader.IsDBNull(iInvoiceGroupID))
				item.InvoiceGroupID = reader.GetInt32(iInvoiceGroupID);
			int iInvoiceBasis = reader.GetOrdinal("InvoiceBasis");
			if (!reader.IsDBNull(iInvoiceBasis))
				item.InvoiceBasis = reader.GetString(iInvoiceBasis);
			int iInvoiceID = reader.GetOrdinal("InvoiceID");
			if (!reader.IsDBNull(iInvoiceID))
				item.InvoiceID = reader.GetInt32(iInvoiceID);
			int iInstrumentID = reader.GetOrdinal("InstrumentID");
			if (!reader.IsDBNull(iInstrumentID))
				item.InstrumentID = reader.GetInt32(iInstrumentID);
			int iInstruction = reader.GetOrdinal("Instruction");
			if (!reader.IsDBNull(iInstruction))
				item.Instruction = reader.GetString(iInstruction);
			int iAssignedTo = reader.GetOrdinal("AssignedTo");
			if (!reader.IsDBNull(iAssignedTo))
				item.AssignedTo = reader.GetString(iAssignedTo);
			int iAssignedBy = reader.GetOrdinal("AssignedBy");
			if (!reader.IsDBNull(iAssignedBy))
				item.AssignedBy = reader.GetString(iAssignedBy);
			int iDateAssigned = reader.GetOrdinal("DateAssigned");
			if (!reader.IsDBNull(iDateAssigned))
				item.DateAssigned = reader.GetDateTime(iDateAssigned);
			int iAnalysisRequiredOn = reader.GetOrdinal("AnalysisRequiredOn");
			if (!reader.IsDBNull(iAnalysisRequiredOn))
				item.AnalysisRequiredOn = reader.GetDateTime(iAnalysisRequiredOn);
			int iPendingSignOffBy = reader.GetOrdinal("PendingSignOffBy");
			if (!reader.IsDBNull(iPendingSignOffBy))
				item.PendingSignOffBy = reader.GetString(iPendingSignOffBy);
			int iPendingSignOffOn = reader.GetOrdinal("PendingSignOffOn");
			if (!reader.IsDBNull(iPendingSignOffOn))
				item.PendingSignOffOn = reader.GetDateTime(iPendingSignOffOn);
			int iAssignedSupervisor = reader.GetOrdinal("AssignedSupervisor");
			if (!reader.IsDBNull(iAssignedSupervisor))
				item.AssignedSupervisor = reader.GetString(iAssignedSupervisor);
			int iTestRunBy = reader.GetOrdinal("TestRunBy");
			if (!reader.IsDBNull(iTestRunBy))
				item.TestRunBy = reader.GetString(iTestRunBy);
			int iStandardRevNo = reader.GetOrdinal("StandardRevNo");
			if (!reader.IsDBNull(iStandardRevNo))
				item.StandardRevNo = reader.GetString(iStandardRevNo);
			int iPreFormedHeaderID = reader.GetOrdinal("PreFormedHeaderID");
			if (!reader.IsDBNull(iPreFormedHeaderID))
				item.PreFormedHeaderID = reader.GetInt32(iPreFormedHeaderID);
			int iSourceSystemTestID = reader.GetOrdinal("SourceSystemTestID");
			if (!reader.IsDBNull(iSourceSystemTestID))
				item.SourceSystemTestID = reader.GetString(iSourceSystemTestID);
			// ActionRequired is read here, but TestInsertFactory adds no parameter for it, so it
			// can come back from a read yet is not written by that insert.
			int iActionRequired = reader.GetOrdinal("ActionRequired");
			if (!reader.IsDBNull(iActionRequired))
				item.ActionRequired = reader.GetString(iActionRequired);
			int iAnalysisCode = reader.GetOrdinal("AnalysisCode");
			if (!reader.IsDBNull(iAnalysisCode))
				item.AnalysisCode = reader.GetString(iAnalysisCode);
			// OriginatorTestID is read with GetInt64, the same width as TestID, so both columns
			// must hold 64-bit integers.
			int iOriginatorTestID = reader.GetOrdinal("OriginatorTestID");
			if (!reader.IsDBNull(iOriginatorTestID))
				item.OriginatorTestID = reader.GetInt64(iOriginatorTestID);

			// The item is returned even when every optional column was null; construction stops
			// only if GetOrdinal or a typed getter throws.
			return item;
		}

		#endregion
	}
}
