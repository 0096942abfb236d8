using BraveNor.LIMS.DAL.BusinessEntities;

namespace BraveNor.LIMS.DAL.DataAccess
{
    /// <summary>
    /// Provides the Identity to the select factory.
    /// </summary>
    internal class GetLanguageSearchIdentity
    {
        /// <summary>
        /// Populates the identity fields.
        /// </summary>
        public GetLanguageSearchIdentity(int? languageID, string languageName, int? flags, int? currentPage, int? pageSize, string sortBy)
        {
            // Nulls are stored as given; the search procedure receives them unchanged.
            LanguageID = languageID;
            LanguageName = languageName;
            Flags = flags;
            // Paging values are passed through without range checks, so zero or negative pages
            // reach the procedure.
            CurrentPage = currentPage;
            PageSize = pageSize;
            // SortBy is passed as a plain string parameter to the procedure.
            SortBy = sortBy;
        }
        /// <summary>
        /// Gets or sets the language id.
        /// </summary>
        /// <value>The  language ID.</value>
        public int? LanguageID
        {
            get;
            set;
        }
        /// <summary>
        /// Gets or sets the  language name.
        /// </summary>
        /// <value> The  language name.</value>
        public string LanguageName
        {
            get;
            set;
        }
        /// <summary>
        /// Gets or sets the flags.
        /// </summary>
        /// <value> The flags.</value>
        public int? Flags
        {
            // Null means no flags criterion is sent.
            get;
            set;
        }     
        /// <summary>
        /// Gets or sets the current page number.
        /// </summary>
        /// <value> The current page number.</value>
        public int? CurrentPage { get; set; }
        /// <summary>
        /// Gets or sets the page size.
        /// </summary>
        /// <value> The page size.</value>
        public int? PageSize { get; set; }
        /// <summary>
        /// Gets or sets the sortby column name.
        /// </summary>
        /// <value> The sortby Column name .</value>
        public string SortBy { get; set; }
    }
}
