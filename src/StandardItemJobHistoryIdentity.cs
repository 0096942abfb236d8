/*
 * Holds the filters and paging values for the StandardItemJobHistory search; all but SortBy are
 * nullable value types. GetStandardItemJobHistorySearchSelectionFactory copies each value into a
 * parameter, reading StandradItemId under that spelling.
 */
namespace BraveNor.LIMS.DAL.DataAccess
{
    internal class StandardItemJobHistoryIdentity
    {
        public StandardItemJobHistoryIdentity(int? standradItemId, long? jobId, int? currentPage, int? pageSize, string sortBy)
        {
            StandradItemId = standradItemId;
            JobId = jobId;
            CurrentPage = currentPage;
            PageSize = pageSize;
            SortBy = sortBy;
        }

        public int? StandradItemId { get; set; }

        public long? JobId { get; set; }

        public int? CurrentPage { get; set; }

        public int? PageSize { get; set; }

        public string SortBy { get; set; }

    }
}
