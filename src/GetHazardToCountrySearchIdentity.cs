/*
 * Carries the five arguments for the GetHazardToCountrySearch procedure: the hazard filter, the
 * country, the paging values and the sort key. Nulls leave filters unset.
 */
namespace BraveNor.LIMS.DAL.DataAccess {
    /// <summary> Represents some arguments for the GetHazardToCountrySearch database wrapper call. </summary>
    internal class GetHazardToCountrySearchIdentity {
        /// <summary>
        /// Arguments are positional, so swapping the two adjacent int? arguments currentPage and
        /// pageSize still compiles but pages the results incorrectly.
        /// </summary>
        public GetHazardToCountrySearchIdentity(int? hazardID, string country, int? currentPage, int? pageSize, string sortBy) {
            this.HazardID = hazardID;
            this.Country = country;
            this.CurrentPage = currentPage;
            this.PageSize = pageSize;
            this.SortBy = sortBy;
        }

        public int? HazardID  { get; set; }
        public string Country  { get; set; }
        public int? CurrentPage  { get; set; }
        public int? PageSize  { get; set; }
        public string SortBy  { get; set; }
    }
}
