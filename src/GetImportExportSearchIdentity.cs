namespace BraveNor.LIMS.DAL.DataAccess
{
    /// <summary>
    /// Import Export SearchIdentity.
    /// </summary>
    internal class GetImportExportSearchIdentity
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="GetImportExportSearchIdentity"/> class.
        /// </summary>
        /// <param name="locationID">The LocationID.</param>
        /// <param name="importexportName">The Importexport Name.</param>
        /// <param name="active"> The Activefi.</param>
        /// <param name="currentPage">The current page for paging.</param>
        /// <param name="pageSize">The page size for paging.</param>
        /// <param name="sortBy">The column to sort the results by in the form of column name + the sort direction.</param>
        public GetImportExportSearchIdentity(int? locationID, string importexportName, bool? active, int? currentPage, int? pageSize, string sortBy)
        {
            // The active argument is accepted but not stored, so it never reaches the procedure.
            this.LocationID = locationID;
            // The importexportName argument is stored as Name, which the selection factory sends
            // as "name".
            this.Name = importexportName;
            this.CurrentPage = currentPage;
            // PageSize is not checked for range, so zero or a negative value is passed on.
            this.PageSize = pageSize;
            this.SortBy = sortBy;
        }

        ///<summary>
        /// Gets/sets the LocationID property.
        ///</summary>
        public int? LocationID { get; set; }

        ///<summary>
        /// Gets/sets the Name property.
        ///</summary>
        public string Name { get; set; }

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
