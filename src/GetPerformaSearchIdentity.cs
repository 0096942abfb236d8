/*
 * Groups optional performa filters with page number, page size and sort text into one value
 * object; nothing here reads, checks or defaults them.
 */
namespace BraveNor.LIMS.DAL.DataAccess
{
    internal class GetPerformaSearchIdentity
    {
        public bool? Active
        {
            get;
            set;
        }

        public int? PerformaID
        {
            get;
            set;
        }

        public int? LocationID
        {
            get;
            set;
        }

        public string PerformaName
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
        /// The argument order is active, performaID, performaName, locationID, which differs from
        /// the property order. Because performaID and locationID are both nullable ints, swapped
        /// arguments compile without complaint.
        /// </summary>
        public GetPerformaSearchIdentity(bool? active, int? performaID, string performaName, int? locationID, int? currentPage, int? pageSize, string sortBy)
        {
            this.Active = active;
            this.PerformaID = performaID;
            this.PerformaName = performaName;
            this.LocationID = locationID;
            this.CurrentPage = currentPage;
            this.PageSize = pageSize;
            this.SortBy = sortBy;
        }
    }
}
