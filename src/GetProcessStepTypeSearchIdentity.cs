namespace BraveNor.LIMS.DAL.DataAccess
{
    #region Auto-generated Business Identity

    /// <summary>
    /// Identity used to retrieve ProcessStepType.
    /// </summary>
    internal class GetProcessStepTypeSearchIdentity
    {
        /// <summary>
        /// Initializes a new instance of the GetProcessStepTypeSearchIdentity class.
        /// </summary>
        /// <param name="locationID">The locationID parameter of type int?.</param>
        /// <param name="processStepTypeID">The processStepTypeID parameter of type int?.</param>
        /// <param name="processStepTypeName">The processStepTypeName parameter of type string.</param>
        /// <param name="currentPage">The currentPage parameter of type int?.</param>
        /// <param name="pageSize">The pageSize parameter of type int?.</param>
        /// <param name="sortBy">The sortBy parameter of type string.</param>
        public GetProcessStepTypeSearchIdentity(int? locationID, int? processStepTypeID, string processStepTypeName, int? currentPage, int? pageSize, string sortBy)
        {
            // Values are stored as given; nulls are sent to the search procedure as they are, and
            // defaults, paging bounds and the meaning of sortBy are left to the database.
            LocationID = locationID;
            ProcessStepTypeID = processStepTypeID;
            ProcessStepTypeName = processStepTypeName;
            CurrentPage = currentPage;
            PageSize = pageSize;
            // sortBy is passed to the procedure as a string parameter value and is not checked
            // here.
            SortBy = sortBy;
        }

        /// <summary>
        /// Gets the LocationID property.
        /// </summary>
        public int? LocationID { get; set; }

        /// <summary>
        /// Gets the ProcessStepTypeID property.
        /// </summary>
        public int? ProcessStepTypeID { get; set; }

        /// <summary>
        /// Gets the ProcessStepTypeName property.
        /// </summary>
        public string ProcessStepTypeName { get; set; }

        /// <summary>
        /// Gets the CurrentPage property.
        /// </summary>
        public int? CurrentPage { get; set; }

        /// <summary>
        /// Gets the PageSize property.
        /// </summary>
        public int? PageSize { get; set; }

        /// <summary>
        /// Gets the SortBy property.
        /// </summary>
        public string SortBy { get; set; }
    }

    #endregion
}
