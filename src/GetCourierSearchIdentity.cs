/*
 * Holds the courier search criteria as one object, so the generic Find can hand them to
 * GetCourierSearchSelectionFactory as a single argument. Any of the seven values may be null, and
 * the constructor copies each one unchanged into its property.
 */
namespace BraveNor.LIMS.DAL.DataAccess
{
    internal class GetCourierSearchIdentity
    {
        public GetCourierSearchIdentity(bool? active, int? locationID, string courierName, int? currentPage, int? pageSize, string sortBy, string multiLocationIDs)
        {
            Active = active;
            LocationID = locationID;
            CourierName = courierName;
            PageSize = pageSize;
            SortBy = sortBy;
            CurrentPage = currentPage;
            MultiLocationIDs = multiLocationIDs;
        }

        public bool? Active { get; set; }
        public int? LocationID { get; set; }
        public string CourierName { get; set; }
        public int? CurrentPage { get; set; }
        public int? PageSize { get; set; }
        public string SortBy { get; set; }
        public string MultiLocationIDs { get; set; }
    }
}
