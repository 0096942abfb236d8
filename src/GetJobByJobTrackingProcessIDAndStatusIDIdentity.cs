/*
 * Holds the arguments for the job search in one object: three IDs, two codes, optional paging
 * values and a sort key. The selection factory reads these properties to build the
 * stored-procedure parameters.
 */
namespace BraveNor.LIMS.DAL.DataAccess
{
    internal class GetJobByJobTrackingProcessIDAndStatusIDIdentity
    {
        /// <summary>
        /// Stores every argument exactly as given, including null strings. There is no validation.
        /// </summary>
        public GetJobByJobTrackingProcessIDAndStatusIDIdentity(int jobTrackingProcessID, int statusID, int analysisLocationID, 
            string digestCode, string analysisCode, int? currentPage, int? pageSize, string sortBy)
        {
            JobTrackingProcessID = jobTrackingProcessID;
            StatusID = statusID;
            AnalysisLocationID = analysisLocationID;
            DigestCode = digestCode;
            AnalysisCode = analysisCode;
            CurrentPage = currentPage;
            PageSize = pageSize;
            SortBy = sortBy;
        }

        public int JobTrackingProcessID { get; set; }
        public int StatusID { get; set; }
        public int AnalysisLocationID { get; set; }
        public string DigestCode { get; set; }
        public string AnalysisCode { get; set; }
        public int? CurrentPage { get; set; }
        public int? PageSize { get; set; }
        public string SortBy { get; set; }
    }
}
