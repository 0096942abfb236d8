/*
 * Carries the six search filters and paging settings from
 * YardLocationRepository.GetYardLocationSearch to GetYardLocationSearchSelectionFactory, which
 * copies each property into a stored procedure parameter of the same name.
 */
namespace BraveNor.LIMS.DAL.DataAccess
{
    internal class GetYardLocationSearchIdentity
    {
        public GetYardLocationSearchIdentity(bool? active, int? locationID, string yardLocationName, int? currentPage, int? pageSize, string sortBy)
        {
            this.Active = active;
            this.LocationID = locationID;
            this.YardLocationName = yardLocationName;
            this.CurrentPage = currentPage;
            this.PageSize = pageSize;
            this.SortBy = sortBy;
        }
    
        /// <summary>
        /// Nulls are kept as they are and passed on unchanged as parameter values.
        /// </summary>
        public bool? Active { get; set;} 
        public int? LocationID { get; set;} 
        public string YardLocationName { get; set;} 
        public int? CurrentPage { get; set;} 
        public int? PageSize { get; set;} 
        public string SortBy { get; set;} 
    }
}
