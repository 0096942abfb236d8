/*
 * Carries nullable location and mills filters plus page number, page size and sort text as one
 * object; it only holds values and applies no defaults or checks.
 */
namespace BraveNor.LIMS.DAL.DataAccess
{
    internal class GetMillsSearchIdentity
    {
        public int? LocationID
        {
            get;
            set;
        }

        public int? MillsID
        {
            get;
            set;
        }

        public int? CurrentPage
        {
            get;
            set;
        }

        public int? PageSize
        {
            get;
            set;
        }

        public string SortBy
        {
            get;
            set;
        }

        /// <summary>
        /// Arguments are stored exactly as passed, so a null in any of them stays null.
        /// </summary>
        public GetMillsSearchIdentity(int? locationID, int? millsID, int? currentPage, int? pageSize, string sortBy)
        {
            this.LocationID = locationID;
            this.MillsID = millsID;
            this.CurrentPage = currentPage;
            this.PageSize = pageSize;
            this.SortBy = sortBy;
        }
    }
}
