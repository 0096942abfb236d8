namespace BraveNor.LIMS.DAL.DataAccess
{
    /// <summary>
    /// This structure is used for searching for strongly typed entity(GetTrackingProcessWorkflowSearch) with filter conditions
    /// </summary>

    internal class GetTrackingProcessWorkflowSearchIdentity
    {
        /// <summary>
        /// Every filter is nullable. Values are stored exactly as given, and a null reaches the
        /// search procedure as a null parameter value.
        /// </summary>
        public GetTrackingProcessWorkflowSearchIdentity( int? locationID,
        int? currentPage,
        int? pageSize,
        string sortBy) 
        {
            
            LocationID = locationID;
            CurrentPage = currentPage;
            PageSize = pageSize;
            SortBy = sortBy;
        }

        public int? LocationID { get; set; }
        public int? CurrentPage { get; set; }
        public int? PageSize { get; set; }
        public string SortBy { get; set; }
        }
}
