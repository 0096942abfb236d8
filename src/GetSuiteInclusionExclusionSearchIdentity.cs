namespace BraveNor.LIMS.DAL.DataAccess
{
    /// <summary>
    /// Holds the search filters together with the paging and sort settings. Nullable members let a
    /// caller leave out any filter.
    /// </summary>
    internal class GetSuiteInclusionExclusionSearchIdentity
    {
        #region Constructors
        /// <summary>
        /// Values are stored as given, with no range check on currentPage or pageSize and no check
        /// of the sortBy text.
        /// </summary>
        public GetSuiteInclusionExclusionSearchIdentity(int? suiteInclusionExclusionID, int? preFormedHeaderID, string belongsTo, int? suiteID, string specType, bool? isInclusion, long? jobID, int? invoiceGroupID, string invoiceBasis, int? reportingUnitID, short? trials, string elementName, string preFormedHeaderName, int? currentPage, int? pageSize, string sortBy)
        {
            SuiteInclusionExclusionID = suiteInclusionExclusionID;
            PreFormedHeaderID = preFormedHeaderID;
            BelongsTo = belongsTo;
            SuiteID = suiteID;
            SpecType = specType;
            IsInclusion = isInclusion;
            JobID = jobID;
            InvoiceGroupID = invoiceGroupID;
            InvoiceBasis = invoiceBasis;
            ReportingUnitID = reportingUnitID;
            Trials = trials;
            ElementName = elementName;
            PreFormedHeaderName = preFormedHeaderName;
            CurrentPage = currentPage;
            PageSize = pageSize;
            SortBy = sortBy;
        }


        #endregion

        #region Public Properties


        /// <summary>
        /// Gets or sets the suiteInclusionExclusion's ID.
        /// </summary>
        /// <value>The suiteInclusionExclusion's ID.</value>
        public int? SuiteInclusionExclusionID { get; set; }


        /// <summary>
        /// Gets or sets the pre form ID.
        /// </summary>
        /// <value>The pre form ID.</value>
        public int? PreFormedHeaderID { get; set; }


        /// <summary>
        /// Gets or sets the belongs to.
        /// </summary>
        /// <value>The belongs to.</value>
        public string BelongsTo { get; set; }


        /// <summary>
        /// Gets or sets suite ID.
        /// </summary>
        /// <value>The suite ID.</value>
        public int? SuiteID { get; set; }


        /// <summary>
        /// Gets or sets the spec type.
        /// </summary>
        /// <value>The spec type.</value>
        public string SpecType { get; set; }


        /// <summary>
        /// Gets or sets whether it is included.
        /// </summary>
        /// <value>Whether IsInclusion.</value>
        public bool? IsInclusion { get; set; }


        /// <summary>
        /// Gets or sets the Job ID.
        /// </summary>
        /// <value>The Job ID.</value>
        public long? JobID { get; set; }


        /// <summary>
        /// Gets or sets the invoice group ID.
        /// </summary>
        /// <value>The invoice group ID.</value>
        public int? InvoiceGroupID { get; set; }


        /// <summary>
        /// Gets or sets the invoice basis.
        /// </summary>
        /// <value>The invoice basis.</value>
        public string InvoiceBasis { get; set; }


        /// <summary>
        /// Gets or sets reporting unit ID.
        /// </summary>
        /// <value>The reporting unit ID.</value>
        public int? ReportingUnitID { get; set; }


        /// <summary>
        /// Gets or sets trials.
        /// </summary>
        /// <value>The trials.</value>
        public short? Trials { get; set; }


        /// <summary>
        /// Gets or sets the element name.
        /// </summary>
        /// <value>The element name.</value>
        public string ElementName { get; set; }


        /// <summary>
        /// Gets or sets the pre form name.
        /// </summary>
        /// <value>The pre form name.</value>
        public string PreFormedHeaderName { get; set; }


        /// <summary>
        /// Gets or sets the current page.
        /// </summary>
        /// <value>The current page.</value>
        public int? CurrentPage { get; set; }


        /// <summary>
        /// Gets or sets the page size.
        /// </summary>
        /// <value>The page size.</value>
        public int? PageSize { get; set; }


        /// <summary>
        /// Gets or sets the sort by.
        /// </summary>
        /// <value>The sort by.</value>
        public string SortBy { get; set; }

        #endregion
    }
}
