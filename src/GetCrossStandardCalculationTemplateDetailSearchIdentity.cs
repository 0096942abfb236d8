namespace BraveNor.LIMS.DAL.DataAccess
{
    /// <summary>
    /// Class to hold various search criteria
    /// </summary>
    internal class GetCrossStandardCalculationTemplateDetailSearchIdentity
    {
        /// <summary>
        /// All filters are nullable so the caller can leave any of them out; null here is passed
        /// through unchanged.
        /// </summary>
        private long? crossStandardCalculationTemplateDetailID;
        private long? crossStandardCalculationTemplateID;
        private int? dependentSchemeElementID;
        private string dependentElementSymbol;
        private int? schemeID;
        private int? flags;
        private int? locationID;
        /// <summary>
        /// Neither page number nor page size is checked for range here; zero, negative or null
        /// values reach the procedure as given.
        /// </summary>
        private int? currentPage;
        private int? pageSize;
        /// <summary>
        /// sortBy is stored as given, with no check on its contents.
        /// </summary>
        private string sortBy;

        /// <summary>
        /// Initializes a new instance of the <see cref="GetCrossStandardCalculationTemplateDetailSearchIdentity"/> class.
        /// </summary>
        /// <param name="crossStandardCalculationTemplateDetailID">The cross standard calculation template detail ID.</param>
        /// <param name="crossStandardCalculationTemplateID">The cross standard calculation template ID.</param>
        /// <param name="dependentSchemeElementID">The dependent scheme element ID.</param>
        /// <param name="dependentElementSymbol">The dependent element symbol.</param>
        /// <param name="schemeID">The scheme ID.</param>
        /// <param name="flags">The flags.</param>
        /// <param name="locationID">The location ID.</param>
        /// <param name="currentPage">The current page.</param>
        /// <param name="pageSize">Size of the page.</param>
        /// <param name="sortBy">The sort by.</param>
        public GetCrossStandardCalculationTemplateDetailSearchIdentity(long? crossStandardCalculationTemplateDetailID, long? crossStandardCalculationTemplateID, int? dependentSchemeElementID, string dependentElementSymbol, int? schemeID, int? flags, int? locationID, int? currentPage, int? pageSize, string sortBy)
        {
            // The constructor only copies values; defaults for missing filters and paging are
            // applied in the procedure.
            this.crossStandardCalculationTemplateDetailID = crossStandardCalculationTemplateDetailID;
            this.crossStandardCalculationTemplateID = crossStandardCalculationTemplateID;
            this.dependentSchemeElementID = dependentSchemeElementID;
            this.dependentElementSymbol = dependentElementSymbol;
            this.schemeID = schemeID;
            this.flags = flags;
            this.locationID = locationID;
            this.currentPage = currentPage;
            this.pageSize = pageSize;
            this.sortBy = sortBy;
        }
        
        /// <summary>
        /// Gets or sets the cross standard calculation template detail ID.
        /// </summary>
        /// <value>
        /// The cross standard calculation template detail ID.
        /// </value>
        public long? CrossStandardCalculationTemplateDetailID
        {
            get { return crossStandardCalculationTemplateDetailID; }
            set { crossStandardCalculationTemplateDetailID = value; }
        }
        
        /// <summary>
        /// Gets or sets the cross standard calculation template ID.
        /// </summary>
        /// <value>
        /// The cross standard calculation template ID.
        /// </value>
        public long? CrossStandardCalculationTemplateID
        {
            get { return crossStandardCalculationTemplateID; }
            set { crossStandardCalculationTemplateID = value; }
        }
        
        /// <summary>
        /// Gets or sets the dependent scheme element ID.
        /// </summary>
        /// <value>
        /// The dependent scheme element ID.
        /// </value>
        public int? DependentSchemeElementID
        {
            get { return dependentSchemeElementID; }
            set { dependentSchemeElementID = value; }
        }
        
        /// <summary>
        /// Gets or sets the dependent element symbol.
        /// </summary>
        /// <value>
        /// The dependent element symbol.
        /// </value>
        public string DependentElementSymbol
        {
            get { return dependentElementSymbol; }
            set { dependentElementSymbol = value; }
        }
        
        /// <summary>
        /// Gets or sets the scheme ID.
        /// </summary>
        /// <value>
        /// The scheme ID.
        /// </value>
        public int? SchemeID
        {
            get { return schemeID; }
            set { schemeID = value; }
        }
        
        /// <summary>
        /// Gets or sets the flags.
        /// </summary>
        /// <value>
        /// The flags.
        /// </value>
        public int? Flags
        {
            get { return flags; }
            set { flags = value; }
        }
        
        /// <summary>
        /// Gets or sets the location ID.
        /// </summary>
        /// <value>
        /// The location ID.
        /// </value>
        public int? LocationID
        {
            get { return locationID; }
            set { locationID = value; }
        }
        
        /// <summary>
        /// Gets or sets the current page.
        /// </summary>
        /// <value>
        /// The current page.
        /// </value>
        public int? CurrentPage
        {
            get { return currentPage; }
            set { currentPage = value; }
        }
        /// <summary>
        /// Gets or sets the size of the page.
        /// </summary>
        /// <value>
        /// The size of the page.
        /// </value>
        public int? PageSize
        {
            get { return pageSize; }
            set { pageSize = value; }
        }
        
        /// <summary>
        /// Gets or sets the sort by.
        /// </summary>
        /// <value>
        /// The sort by.
        /// </value>
        public string SortBy
        {
            get { return sortBy; }
            set { sortBy = value; }
        }
    }
}
