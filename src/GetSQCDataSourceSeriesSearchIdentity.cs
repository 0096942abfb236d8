/*
 * Carries the search criteria and paging options for the SQCDataSourceSeries search into its
 * selection factory. That factory copies each property into a stored procedure parameter of
 * matching name.
 */
namespace BraveNor.LIMS.DAL.DataAccess 
{ 
	internal class GetSQCDataSourceSeriesSearchIdentity
    {
        #region Construction
        /// <summary>
        /// Every argument is stored exactly as given, including nulls; no value is checked or
        /// defaulted here.
        /// </summary>
        public GetSQCDataSourceSeriesSearchIdentity(int? sQCDataSourceSeriesID, int? sQCDataSourceID, string name, int? dataPointTypeID, string columnName, int? flags, int? currentPage, int? pageSize, string sortBy)
        {
            SQCDataSourceSeriesID = sQCDataSourceSeriesID;
            SQCDataSourceID = sQCDataSourceID;
            Name = name;
            DataPointTypeID = dataPointTypeID;
            ColumnName = columnName;
            Flags = flags;
            CurrentPage = currentPage;
            PageSize = pageSize;
            SortBy = sortBy;

        }
        #endregion
        #region Properties
        public int? SQCDataSourceSeriesID { get; set; }
        public int? SQCDataSourceID { get; set; }
        public string Name { get; set; }
        public int? DataPointTypeID { get; set; }
        public string ColumnName { get; set; }
        public int? Flags { get; set; }
        /// <summary>
        /// CurrentPage and PageSize are not validated here, and a null is passed on as null.
        /// </summary>
        public int? CurrentPage { get; set; }
        public int? PageSize { get; set; }
        public string SortBy { get; set; }
        #endregion
    }
}
