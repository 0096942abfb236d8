namespace BraveNor.LIMS.DAL.DataAccess
{
    /// <summary>
    /// Provides an implementation for the GetDynamicFieldTemplateSearchIdentity stored procedure identity. 
    /// </summary>
    internal  class GetDynamicFieldTemplateSearchIdentity
    {
        /// <summary>
        /// Constructor  for GetDynamicFieldTemplateSearchIdentity.
        /// </summary>
        public GetDynamicFieldTemplateSearchIdentity(int? dynamicFieldTemplateID, int? locationID, int? dynamicFieldTemplateTypeID, string belongsTo, int? currentPage, int? pageSize, string sortBy)
        {
            // Every filter and paging value may be null; these are passed to
            // GetDynamicFieldTemplateSearch without any change.
            DynamicFieldTemplateID = dynamicFieldTemplateID;
            LocationID = locationID;
            DynamicFieldTemplateTypeID = dynamicFieldTemplateTypeID;
            BelongsTo = belongsTo;
            // No range is checked here. A zero, negative or null CurrentPage or PageSize reaches
            // the procedure as it is.
            CurrentPage = currentPage;
            PageSize = pageSize;
            // SortBy is sent to the procedure as a string parameter, and the C# side does not
            // restrict it to a fixed set of values.
            SortBy = sortBy;
        }
        /// <summary>
        /// Gets or sets the value of parameter DynamicFieldTemplateID.
        /// </summary>
        public int? DynamicFieldTemplateID
        {
            set;
            get;
        }
        /// <summary>
        /// Gets or sets the value of parameter LocationID.
        /// </summary>
        public int? LocationID
        {
            set;
            get;
        }
        /// <summary>
        /// Gets or sets the value of parameter DynamicFieldTemplateTypeID.
        /// </summary>
        public int? DynamicFieldTemplateTypeID
        {
            set;
            get;
        }
        /// <summary>
        /// Gets or sets the value of parameter BelongsTo.
        /// </summary>
        public string BelongsTo
        {
            set;
            get;
        }
        /// <summary>
        /// Gets or sets the value of parameter CurrentPage.
        /// </summary>
        public int? CurrentPage
        {
            set;
            get;
        }
        /// <summary>
        /// Gets or sets the value of parameter PageSize.
        /// </summary>
        public int? PageSize
        {
            set;
            get;
        }
        /// <summary>
        /// Gets or sets the value of parameter SortBy.
        /// </summary>
        public string SortBy
        {
            set;
            get;
        }
    }
}
