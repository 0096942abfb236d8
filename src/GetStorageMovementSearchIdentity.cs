namespace BraveNor.LIMS.DAL.DataAccess
{
    /// <summary>
    /// Holds the criteria of a storage movement search.
    /// </summary>
    internal class GetStorageMovementSearchIdentity
    {
        #region Constructor

        /// <summary>
        /// Initializes a new instance of the <see cref="GetStorageMovementSearchIdentity"/> class.
        /// </summary>
        /// <param name="storageMovementID">The storage movement identifier.</param>
        /// <param name="recordID">The recordID.</param>
        /// <param name="currentPage">The current page.</param>
        /// <param name="pageSize">Size of the page.</param>
        /// <param name="sortBy">The sort by.</param>
        public GetStorageMovementSearchIdentity(int? storageMovementID, long? recordID,
                                                int? currentPage, int? pageSize,
                                                string sortBy)
        {
            // A null criterion is passed to the search procedure as it is.
            this.StorageMovementID = storageMovementID;
            this.RecordID = recordID;
            this.CurrentPage = currentPage;
            this.PageSize = pageSize;
            this.SortBy = sortBy;
        }

        #endregion

        #region Public Properties

        public int? StorageMovementID { get; set; }

        /// <summary>
        /// A 64-bit value, matching the Int64 parameter of the search procedure.
        /// </summary>
        public long? RecordID { get; set; }

        public int? CurrentPage { get; set; }

        public int? PageSize { get; set; }

        public string SortBy { get; set; }

        #endregion
    }
}
