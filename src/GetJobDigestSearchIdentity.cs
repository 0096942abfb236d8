namespace BraveNor.LIMS.DAL.DataAccess
{
    /// <summary>
    /// Job Digest SearchIdentity.
    /// </summary>
    internal class GetJobDigestSearchIdentity
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="GetJobDigestSearchIdentity"/> class.
        /// </summary>
        /// <param name="jobID">The JobID</param>
        /// <param name="digestCode">The digest code</param>
        /// <param name="locationID">The LocationID</param>
        /// <param name="currentPage">The current page for paging.</param>
        /// <param name="pageSize">The page size for paging.</param>
        /// <param name="sortBy">The column to sort the results by in the form of column name + the sort direction.</param>
        public GetJobDigestSearchIdentity(long? jobID, string digestCode, int? locationID, int? currentPage, int? pageSize, string sortBy)
        {
            // Every filter is nullable, and null values are passed on unchanged.
            this.JobID = jobID;
            this.DigestCode = digestCode;
            this.LocationID = locationID;
            // CurrentPage and PageSize are stored without range checks, so zero or negative values
            // reach the procedure.
            this.CurrentPage = currentPage;
            this.PageSize = pageSize;
            // SortBy is a column name followed by a direction, per the constructor documentation.
            this.SortBy = sortBy;
        }

        ///<summary>
        /// Gets/sets the JobID property.
        ///</summary>
        public long? JobID { get; set; }

        ///<summary>
        /// Gets/sets the DigestCode property.
        ///</summary>
        public string DigestCode { get; set; }

        ///<summary>
        /// Gets/sets the LocationID property.
        ///</summary>
        public int? LocationID { get; set; }

        ///<summary>
        /// Gets/sets the CurrentPage property.
        ///</summary>
        public int? CurrentPage { get; set; }

        ///<summary>
        /// Gets/sets the PageSize property.
        ///</summary>
        public int? PageSize { get; set; }

        ///<summary>
        /// Gets/sets the SortBy property.
        ///</summary>
        public string SortBy { get; set; }
    }
}
