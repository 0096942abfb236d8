/*
 * Carries the filter, paging and sort values of a tracking-process search as one object, set
 * through the constructor in the same order as its parameters.
 */
namespace BraveNor.LIMS.DAL.DataAccess
{
    /// <summary>
    /// This structure is used for searching for strongly typed entity(GetTrackingProcessSearch) with filter conditions
    /// </summary>

    internal class GetTrackingProcessSearchIdentity
    {
        /// <summary>
        /// Every value is stored as given, with no checks; the nullable ints and the strings can be
        /// null, so a caller can leave any of them unset.
        /// </summary>
        public GetTrackingProcessSearchIdentity( int? trackingProcessID,
        string trackingProcessName,
        int? processTypeID,
        int? currentPage,
        int? pageSize,
        string sortBy) 
        {
            
            TrackingProcessID = trackingProcessID;
            TrackingProcessName = trackingProcessName;
            ProcessTypeID = processTypeID;
            CurrentPage = currentPage;
            PageSize = pageSize;
            SortBy = sortBy;
        }

        public int? TrackingProcessID { get; set; }
        public string TrackingProcessName { get; set; }
        public int? ProcessTypeID { get; set; }
        public int? CurrentPage { get; set; }
        public int? PageSize { get; set; }
        public string SortBy { get; set; }
        }
}
