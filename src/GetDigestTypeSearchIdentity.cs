/*
 * Carries the filters, paging values and sort order for a digest type search as one object, so a
 * selection factory can read them from a single argument.
 */
namespace BraveNor.LIMS.DAL.DataAccess
{
    internal class GetDigestTypeSearchIdentity
    {
        /// <summary>
        /// Copies each argument into its property unchanged; nulls are kept.
        /// </summary>
        public GetDigestTypeSearchIdentity(bool? active, int? locationID, string digestTypeName, int? currentPage, int? pageSize, string sortBy)
        {
            this.Active = active;
            this.LocationID = locationID;
            this.DigestTypeName = digestTypeName;
            this.CurrentPage = currentPage;
            this.PageSize = pageSize;
            this.SortBy = sortBy;
        }

        public bool? Active { get; set; }

        public int? LocationID { get; set; }

        public string DigestTypeName { get; set; }

        public int? CurrentPage { get; set; }

        public int? PageSize { get; set; }

        public string SortBy { get; set; }
    }
}
