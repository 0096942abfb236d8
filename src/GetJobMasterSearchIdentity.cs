/*
 * Bundles the filters, paging values and sort order of a JobMaster search into one argument. The
 * search selection factory reads each property into a procedure parameter of the same name in
 * lower camel case.
 */
using System;

namespace BraveNor.LIMS.DAL.DataAccess
{
    internal class GetJobMasterSearchIdentity
    {
        /// <summary>
        /// Every argument is either nullable or a string, so any filter, the paging values or the
        /// sort order may be left unset.
        /// </summary>
        public GetJobMasterSearchIdentity(System.Int64? jobMasterID, string jobName, System.Int32? worktypeID, System.Int32? divisionID, System.Int32? locationID, System.Int32? currentPage, System.Int32? pageSize, string sortBy)
        {
            JobMasterID = jobMasterID;
            JobName = jobName;
            WorktypeID = worktypeID;
            DivisionID = divisionID;
            LocationID = locationID;
            CurrentPage = currentPage;
            PageSize = pageSize;
            SortBy = sortBy;
        }

        public System.Int64? JobMasterID { get; set; }
        public string JobName { get; set; }
        public System.Int32? WorktypeID { get; set; }
        public System.Int32? DivisionID { get; set; }
        public System.Int32? LocationID { get; set; }
        public System.Int32? CurrentPage { get; set; }
        public System.Int32? PageSize { get; set; }
        public string SortBy { get; set; }
    }
}
