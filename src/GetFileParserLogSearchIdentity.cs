using System;

namespace BraveNor.LIMS.DAL.DataAccess
{
    /// <summary>
    /// This class is the identity class for the GetFileParserLogSearchFactory.
    /// </summary>
    internal class GetFileParserLogSearchIdentity
    {
        #region Public Constructors

        /// <summary>
        /// Standard Constructor for Identity.
        /// </summary>
        /// <param name="locationID">The id of the lab that has the file parser log service.</param>
        /// <param name="flags">Operation flags. This is a bit field of: Error.</param>
        /// <param name="flagsOperator">The AND(1)/OR(2) operator for the flags (IN parameter).</param>
        /// <param name="statusID">The status ID to return.</param>
        /// <param name="currentPage">The page number currently in view of result links.</param>
        /// <param name="pageSize">The number of results to display on a page.</param>
        /// <param name="sortBy">A string that identifies how to sort the results.</param>
        public GetFileParserLogSearchIdentity(int? locationID, int? flags, int? flagsOperator, int? statusID, int? currentPage, int? pageSize, string sortBy)
        {
            // The values are stored exactly as given; null means the filter, page or sort is not
            // specified, and no range or value is checked here.
            Flags = flags;
            FlagsOperator = flagsOperator;
            // The stored order of assignments does not matter, because the command factory reads
            // each property by name.
            LocationID = locationID;
            StatusID = statusID;
            // CurrentPage and PageSize are passed through unchanged, so how a zero or negative
            // value is handled is up to the stored procedure.
            CurrentPage = currentPage;
            PageSize = pageSize;
            SortBy = sortBy;
        }

        #endregion Constructor for Identity
        #region Properties

        /// <summary>
        /// Gets or sets Operation flags. This is a bit field of: Error.
        /// </summary>
        public int? Flags { get; set; }

        /// <summary>
        /// Gets or sets the AND(1)/OR(2) operator for the flags (IN parameter).
        /// </summary>
        public int? FlagsOperator { get; set; }

        /// <summary>
        /// Gets or sets the status ID to return.
        /// </summary>
        public int? StatusID { get; set; }

        /// <summary>
        /// Gets or sets the id of the lab that has the file parser log service.
        /// </summary>
        public int? LocationID { get; set; }

        /// <summary>
        /// Gets or sets the page number of which results to return.
        /// </summary>
        public int? CurrentPage { get; set; }

        /// <summary>
        /// Gets or sets the number of results to display on a page.
        /// </summary>
        public int? PageSize { get; set; }

        /// <summary>
        /// Gets or sets a string that identifies how to sort the results.
        /// </summary>
        public string SortBy { get; set; }

        #endregion Properties
    }
}
