namespace BraveNor.LIMS.DAL.DataAccess
{
    /// <summary>
    /// Class representing identity of a <see cref="JobResultExports"/> object.
    /// </summary>
    internal class GetJobResultExportsSearchIdentity
    {
        #region Constructors
        // --------------------------------------------------------------------
        /// <summary>
        /// Initializes a new instance of the <see cref="GetJobResultExportsSearchIdentity"/> class.
        /// </summary>
        /// <param name="jobResultExportsID">Job result exports ID.</param>
        /// <param name="locationID">Location ID.</param>
        /// <param name="jobID">Job ID.</param>
        /// <param name="clientID">Client ID.</param>
        /// <param name="transmissionTypeFlag">Transmission type flag.</param>
        /// <param name="exportFileType">Export file type.</param>
        /// <param name="active">Active.</param>
        /// <param name="currentPage">Current page.</param>
        /// <param name="pageSize">Page size.</param>
        /// <param name="sortBy">Sort by.</param>
        /// <param name="isSent">Is sent.</param>
        /// --------------------------------------------------------------------
        public GetJobResultExportsSearchIdentity(int? jobResultExportsID, int? locationID, long? jobID, int? clientID, int? transmissionTypeFlag, string exportFileType, bool? active, int? currentPage, int? pageSize, string sortBy, bool? isSent)
        {
            // Every filter is nullable; a null value is passed to the search procedure as it
            // stands, and how null is treated there is up to the procedure.
            JobResultExportsID = jobResultExportsID;
            LocationID = locationID;
            JobID = jobID;
            ClientID = clientID;
            TransmissionTypeFlag = transmissionTypeFlag;
            ExportFileType = exportFileType;
            Active = active;
            // CurrentPage and PageSize are stored as given; no range check is made here, so zero
            // or negative values reach the database.
            CurrentPage = currentPage;
            PageSize = pageSize;
            // SortBy is free text passed straight to the procedure as a string parameter; whatever
            // values it accepts are decided there.
            SortBy = sortBy;
            // IsSent is the last constructor argument but is still sent to the procedure as its
            // own parameter, after Active.
            IsSent = isSent;
        }
        #endregion

        #region Properties
        // --------------------------------------------------------------------
        /// <summary>
        /// Gets or sets the Job result exports ID.
        /// </summary>
        /// <value>The Job result exports ID.</value>
        /// --------------------------------------------------------------------
        public int? JobResultExportsID { get; set; }

        // --------------------------------------------------------------------
        /// <summary>
        /// Gets or sets the Location ID.
        /// </summary>
        /// <value>The Location ID.</value>
        /// --------------------------------------------------------------------
        public int? LocationID { get; set; }

        // --------------------------------------------------------------------
        /// <summary>
        /// Gets or sets the Job ID.
        /// </summary>
        /// <value>The Job ID.</value>
        /// --------------------------------------------------------------------
        public long? JobID { get; set; }

        // --------------------------------------------------------------------
        /// <summary>
        /// Gets or sets the Client ID.
        /// </summary>
        /// <value>The Client ID.</value>
        /// --------------------------------------------------------------------
        public int? ClientID { get; set; }

        // --------------------------------------------------------------------
        /// <summary>
        /// Gets or sets the Transmission type flag.
        /// </summary>
        /// <value>The Transmission type flag.</value>
        /// --------------------------------------------------------------------
        public int? TransmissionTypeFlag { get; set; }

        // --------------------------------------------------------------------
        /// <summary>
        /// Gets or sets the Export file type.
        /// </summary>
        /// <value>The Export file type.</value>
        /// --------------------------------------------------------------------
        public string ExportFileType { get; set; }

        // --------------------------------------------------------------------
        /// <summary>
        /// Gets or sets the Active.
        /// </summary>
        /// <value>The Active.</value>
        /// --------------------------------------------------------------------
        public bool? Active { get; set; }

        // --------------------------------------------------------------------
        /// <summary>
        /// Gets or sets the Is sent.
        /// </summary>
        /// <value>The Is sent.</value>
        /// --------------------------------------------------------------------
        public bool? IsSent { get; set; }

        // --------------------------------------------------------------------
        /// <summary>
        /// Gets or sets the Current page.
        /// </summary>
        /// <value>The Current page.</value>
        /// --------------------------------------------------------------------
        public int? CurrentPage { get; set; }

        // --------------------------------------------------------------------
        /// <summary>
        /// Gets or sets the Page size.
        /// </summary>
        /// <value>The Page size.</value>
        /// --------------------------------------------------------------------
        public int? PageSize { get; set; }

        // --------------------------------------------------------------------
        /// <summary>
        /// Gets or sets the Sort by.
        /// </summary>
        /// <value>The Sort by.</value>
        /// --------------------------------------------------------------------
        public string SortBy { get; set; }

        #endregion
    }
}
