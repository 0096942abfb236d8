namespace BraveNor.LIMS.DAL.DataAccess
{
    /// <summary>
    /// Holds the search criteria and paging values passed to GetWorkCenterTypeSearch. Every member
    /// is nullable, leaving the procedure to decide what a missing criterion means.
    /// </summary>
    internal class GetWorkCenterTypeSearchIdentity
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="GetWorkCenterTypeSearchIdentity"/> class.
        /// </summary>
        /// <param name="workCenterTypeID">The workcentertypeid.</param>
        /// <param name="workCenterTypeName">The worketypename.</param>
        /// <param name="locationID">The locationid.</param>
        /// <param name="currentPage">The current page.</param>
        /// <param name="pageSize">Size of the page.</param>
        /// <param name="sortBy">The sort by.</param>
        public GetWorkCenterTypeSearchIdentity(int? workCenterTypeID, string workCenterTypeName, int? locationID, int? currentPage, int? pageSize, string sortBy)
        {
            // The values are stored exactly as given, with no checks on page number, page size or
            // sort text.
            this.WorkCenterTypeID = workCenterTypeID;
            this.WorkCenterTypeName = workCenterTypeName;
            this.LocationID = locationID;
            this.CurrentPage = currentPage;
            this.PageSize = pageSize;
            this.SortBy = sortBy;
        }

        /// <summary>
        /// Gets or sets the workcentertypeid.
        /// </summary>
        /// <value>The workcentertypeid.</value>
        public int? WorkCenterTypeID { get; set; }

        /// <summary>
        /// Gets or sets the worketypename.
        /// </summary>
        /// <value>The worketypename.</value>
        public string WorkCenterTypeName { get; set; }

        /// <summary>
        /// Gets or sets the locationid.
        /// </summary>
        /// <value>The locationid.</value>
        public int? LocationID { get; set; }

        /// <summary>
        /// Gets or sets the current page.
        /// </summary>
        /// <value>The current page.</value>
        public int? CurrentPage { get; set; }

        /// <summary>
        /// Gets or sets the size of the page.
        /// </summary>
        /// <value>The size of the page.</value>
        public int? PageSize { get; set; }

        /// <summary>
        /// Gets or sets the sort by.
        /// </summary>
        /// <value>The sort by.</value>
        public string SortBy { get; set; }
    }
}
