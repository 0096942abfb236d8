/*
 * Carries the criteria for the job reports search as one object, so the selection factory can
 * build its stored procedure parameters from a single argument. The constructor copies each of its
 * fifteen arguments into the matching property. The nullable types let a caller leave any
 * criterion unset.
 */
namespace BraveNor.LIMS.DAL.DataAccess
{

    internal class GetJobReportsSearchIdentity
    {
        /// <summary>
        /// The argument order differs from the assignment order: statusID and emailSentStatusID
        /// come after active in the signature, so callers must pass them in that position.
        /// </summary>
        public GetJobReportsSearchIdentity(int? jobReportsID, int? locationID, long? jobID, int? clientID, int? reportType, bool? isSent, int? flags, bool? active, int? statusID, int? emailSentStatusID, int? currentPage, int? pageSize, string sortBy, string coaOutputPath, string coaFileName)
        {
            JobReportsID = jobReportsID;
            LocationID = locationID;
            JobID = jobID;
            ClientID = clientID;
            ReportType = reportType;
            IsSent = isSent;
            Flags = flags;
            Active = active;
            CurrentPage = currentPage;
            PageSize = pageSize;
            SortBy = sortBy;
            COAOutputPath = coaOutputPath;
            COAFileName = coaFileName;
            StatusID = statusID;
            EmailSentStatusID = emailSentStatusID;
        }

		public int? JobReportsID { get; set; }
		public int? LocationID { get; set; }
		public long? JobID { get; set; }
		public int? ClientID { get; set; }
		public int? ReportType { get; set; }
		public bool? IsSent { get; set; }
		public int? Flags { get; set; }
		public bool? Active { get; set; }
		public int? StatusID { get; set; }
		public int? EmailSentStatusID { get; set; }
		public int? CurrentPage { get; set; }
		public int? PageSize { get; set; }
		public string SortBy { get; set; }
		public string COAOutputPath { get; set; }
		public string COAFileName { get; set; }
	}
}
