/*
 * Holds the filter values and paging values for a SampleMill search.
 * GetSampleMillSearchSelectionFactory reads SampleID and MillID from it when building its command.
 */
namespace BraveNor.LIMS.DAL.DataAccess
{
    class GetSampleMillSearchIdentity
    {
        public GetSampleMillSearchIdentity(long? sampleID
            , int? millID
, int? currentPage
, int? pageSize
, string sortBy
            )
        {
            // The long? sample ID is cast to int? to fit the property. A null sample ID stays null
            // through the cast.
            this.SampleID = (int?)sampleID;
            this.MillID = millID;

            this.CurrentPage = currentPage;
            this.PageSize = pageSize;
            this.SortBy = sortBy;
        }

        #region Dictionary
        public int? SampleID { get; set; }
        public int? MillID { get; set; }

        #endregion
        #region Pagination

        public int? CurrentPage { get; set; }
        public int? PageSize { get; set; }
        public string SortBy { get; set; }

        #endregion
    }

}
