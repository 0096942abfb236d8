/*
 * Holds the optional job, analysis and location filters, the page position and size, and the sort
 * text that the search selection factory copies one-to-one into stored-procedure parameters. The
 * constructor stores its arguments unchanged, with no checks.
 */
using System;

namespace BraveNor.LIMS.DAL.DataAccess
{
    internal class GetJobWorkflowNodeAnalysisConfigurationSearchIdentity
    {
        public GetJobWorkflowNodeAnalysisConfigurationSearchIdentity(Int64? jobID, Int32? jobWorkflowNodeAnalysisID, Int32? locationID, Int32? currentPage, Int32? pageSize, String sortBy)
        {
            JobID = jobID;
            JobWorkflowNodeAnalysisID = jobWorkflowNodeAnalysisID;
            LocationID = locationID;
            CurrentPage = currentPage;
            PageSize = pageSize;
            SortBy = sortBy;
        }

        public Int64? JobID { get; set; }

        public Int32? JobWorkflowNodeAnalysisID { get; set; }

        public Int32? LocationID { get; set; }

        public Int32? CurrentPage { get; set; }

        public Int32? PageSize { get; set; }

        public String SortBy { get; set; }
    }
}
