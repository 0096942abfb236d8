/*
 * Carries the criteria for one GetTestSearch call. The constructor copies each argument into a
 * settable property, and GetTestSearchSelectionFactory turns every property into a
 * stored-procedure input parameter. All value-type criteria are nullable and the rest are strings,
 * so any criterion can be left out by passing null. The object does no validation, defaulting or
 * trimming; what it holds is what the command receives.
 */
using System;

namespace BraveNor.LIMS.DAL.DataAccess {
    /// <summary>
    /// This inner class contains the method
    /// parameters used to execute SQL stored procedure.
    /// </summary>
    internal class GetTestSearchIdentity {
        /// <summary>
        /// Arguments are positional, and their order differs from the property order: currentPage,
        /// pageSize and sortBy come before testRunBy, standardRevNo, preFormedHeaderID and
        /// analysisCode. Swapping currentPage and pageSize, both int?, still compiles and simply
        /// reverses them.
        /// </summary>
        public GetTestSearchIdentity(long? testID, int? locationID, long? jobID, long? sampleID, int? suiteID,
                                    int? suiteReplicateCount, int? statusID, int? sequenceNo, DateTime? dateStarted,
                                    string startedBy, DateTime? dateFinished, string finishedBy, DateTime? dateApproved,
                                    string approvedBy, DateTime? reportedOn, string reportedBy, string reportedName, DateTime? invoicedOn,
                                    string invoicedBy, DateTime? cancelledOn, string cancelledBy, int? flag, int? analysisLocationID,
                                    string pendingSignOffBy, DateTime? pendingSignOffOn, string assignedSupervisor, string createdBy,
                                    DateTime? createdOn, string lastUpdatedBy, DateTime? lastUpdatedOn, int? currentPage,
                                    int? pageSize, string sortBy, string testRunBy, string standardRevNo, int? preFormedHeaderID, string analysisCode) {

            // Every argument is stored unchanged, nulls included, so an omitted criterion stays
            // null here and reaches AddInParameter as a null value.
            this.TestID = testID;
            this.LocationID = locationID;
            this.JobID = jobID;
            this.SampleID = sampleID;
            this.SuiteID = suiteID;
            this.SuiteReplicateCount = suiteReplicateCount;
            this.StatusID = statusID;
            this.SequenceNo = sequenceNo;
            this.DateStarted = dateStarted;
            this.StartedBy = startedBy;
            this.DateFinished = dateFinished;
            this.FinishedBy = finishedBy;
            this.DateApproved = dateApproved;
            this.ApprovedBy = approvedBy;
            this.ReportedOn = reportedOn;
            this.ReportedBy = reportedBy;
            this.ReportedName = reportedName;
            this.InvoicedOn = invoicedOn;
            this.InvoicedBy = invoicedBy;
            this.CancelledOn = cancelledOn;
            this.CancelledBy = cancelledBy;
            this.Flag = flag;
            this.AnalysisLocationID = analysisLocationID;
            this.PendingSignOffBy = pendingSignOffBy;
            this.PendingSignOffOn = pendingSignOffOn;
            this.AssignedSupervisor = assignedSupervisor;
            this.CreatedBy = createdBy;
            this.CreatedOn = createdOn;
            this.LastUpdatedBy = lastUpdatedBy;
            this.LastUpdatedOn = lastUpdatedOn;
            this.TestRunBy = testRunBy;
            this.StandardRevNo = standardRevNo;
            this.PreFormedHeaderID = preFormedHeaderID;
            // The paging and sort settings are stored alongside the filters. No range is imposed
            // on CurrentPage or PageSize, so zero or negative values pass straight through.
            this.CurrentPage = currentPage;
            this.PageSize = pageSize;
            this.SortBy = sortBy;
            this.AnalysisCode = analysisCode;
        }

        /// <summary>
        /// TestID is long?, feeding an Int64 parameter. An unset value boxes to a null reference
        /// when passed to AddInParameter as an object.
        /// </summary>
        public long? TestID { get; set; }

        public int? LocationID { get; set; }

        public long? JobID { get; set; }

        public long? SampleID { get; set; }

        public int? SuiteID { get; set; }

        public int? SuiteReplicateCount { get; set; }

        public int? StatusID { get; set; }

        public int? SequenceNo { get; set; }

        public DateTime? DateStarted { get; set; }

        public string StartedBy { get; set; }

        public DateTime? DateFinished { get; set; }

        public string FinishedBy { get; set; }

        public DateTime? DateApproved { get; set; }

        public string ApprovedBy { get; set; }

        public DateTime? ReportedOn { get; set; }

        public string ReportedBy { get; set; }

        public string ReportedName { get; set; }

        public DateTime? InvoicedOn { get; set; }

        public string InvoicedBy { get; set; }

        public DateTime? CancelledOn { get; set; }

        public string CancelledBy { get; set; }

        public int? Flag { get; set; }

        public int? AnalysisLocationID { get; set; }

        public string PendingSignOffBy { get; set; }

        public DateTime? PendingSignOffOn { get; set; }

        public string AssignedSupervisor { get; set; }

        public string CreatedBy { get; set; }

        public DateTime? CreatedOn { get; set; }

        public string LastUpdatedBy { get; set; }

        public DateTime? LastUpdatedOn { get; set; }

        public int? CurrentPage { get; set; }

        public int? PageSize { get; set; }

        /// <summary>
        /// SortBy is a plain string handed to the command as a String parameter. The values it
        /// accepts are decided by the stored procedure, not here.
        /// </summary>
        public string SortBy { get; set; }

        public string TestRunBy { get; set; }

        public string StandardRevNo { get; set; }

        /// <summary>
        /// AnalysisCode is the last constructor argument and the last parameter added to the search
        /// command.
        /// </summary>
        public string AnalysisCode { get; set; }

        public int? PreFormedHeaderID { get; set; }
    }
}
