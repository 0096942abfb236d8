using System;

namespace BraveNor.LIMS.DAL.DataAccess
{
    /// <summary>
    /// This class is the identity class for the GetFileParserSearchFactory.
    /// </summary>
    internal class GetFileParserSearchIdentity
    {
        #region Public Constructors

        /// <summary>
        /// Standard Constructor for Identity.
        /// </summary>
        /// <param name="locationID">Location ID.</param>
        /// <param name="instrumentImportTemplateID">Instrument Import Template ID.</param>
        /// <param name="flags">Operation flags. This is a bit field of the following elements: Active.</param>
        /// <param name="flagsOperator">The AND(1)/OR(2) operator for the operation flags.</param>
        /// <param name="active">Active.</param>
        /// <param name="currentPage">The page number to return.</param>
        /// <param name="pageSize">The number of results to display on a page.</param>
        /// <param name="sortBy">A string that identifies how to sort the results.</param>
        public GetFileParserSearchIdentity
        (
            int? locationID,
            int? instrumentImportTemplateID,
            int? flags,
            int? flagsOperator,
            bool? active,
            int? currentPage,
            int? pageSize,
            string sortBy
        )
        {
            // Each value is stored as given; null means that filter, or the paging or sort
            // setting, is not specified.
            Flags = flags;
            FlagsOperator = flagsOperator;
            LocationID = locationID;
            InstrumentImportTemplateID = instrumentImportTemplateID;
            // Active is a nullable bool, so null means the active filter is not applied, which is
            // different from false.
            Active = active;

            // Paging and sort are not checked here; a zero or negative page value is left for the
            // procedure to handle.
            CurrentPage = currentPage;
            PageSize = pageSize;
            SortBy = sortBy;
        }

        #endregion Constructor for Identity
        #region Properties

        /// <summary>
        /// Gets or sets the operation flags. This is a bit field of: Active.
        /// </summary>
        public int? Flags { get; set; }

        /// <summary>
        /// Gets or sets the AND(1)/OR(2) operator for the flags (IN parameter).
        /// </summary>
        public int? FlagsOperator { get; set; }

        /// <summary>
        /// Gets or sets the active (IN parameter).
        /// </summary>
        public bool? Active { get; set; }

        /// <summary>
        /// Gets or sets the location ID.
        /// </summary>
        public int? LocationID { get; set; }

        /// <summary>
        /// Gets or sets the instrument import tempplate id.
        /// </summary>
        public int? InstrumentImportTemplateID { get; set; }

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
