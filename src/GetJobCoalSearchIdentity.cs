/*
 * Holds the filter, paging and sort values for a JobCoal search in one object. Every member is
 * either a nullable number or a string, so a caller can leave any of them unset by passing null.
 */
using System;

namespace BraveNor.LIMS.DAL.DataAccess
{
    internal class GetJobCoalSearchIdentity
    {
        /// <summary>
        /// jobCoalDescription is the seventh argument, after locationID. Positional callers must
        /// follow this argument order, not the order of the properties below.
        /// </summary>
        public GetJobCoalSearchIdentity(System.Int64? jobCoalID, System.Int64? jobMasterID, string jobName, System.Int32? workTypeID, System.Int32? divisionID, System.Int32? locationID, string jobCoalDescription, System.Int32? currentPage, System.Int32? pageSize, string sortBy)
        {
            JobCoalID = jobCoalID;
            JobMasterID = jobMasterID;
            JobCoalDescription = jobCoalDescription;
            JobName = jobName;
            WorktypeID = workTypeID;
            DivisionID = divisionID;
            LocationID = locationID;
            CurrentPage = currentPage;
            PageSize = pageSize;
            SortBy = sortBy;
        }

        public System.Int64? JobCoalID { get; set; }
        public System.Int64? JobMasterID { get; set; }
        public string JobCoalDescription { get; set; }
        public string JobName { get; set; }
        public System.Int32? WorktypeID { get; set; }
        public System.Int32? DivisionID { get; set; }
        public System.Int32? LocationID { get; set; }
        /// <summary>
        /// CurrentPage and PageSize are stored as given, and nothing here checks that they are
        /// positive.
        /// </summary>
        public System.Int32? CurrentPage { get; set; }
        public System.Int32? PageSize { get; set; }
        public string SortBy { get; set; }
    }
}
