/*
 * Holds the filter, paging and sort values of an oven search in one object, so
 * GetOvenSearchSelectionFactory can take a single argument. OvenRepository.GetOvenSearch builds it
 * from its own parameters, and each property becomes one stored procedure parameter.
 */
namespace BraveNor.LIMS.DAL.DataAccess
{
    #region INCLUDES

    using BraveNor.LIMS.DAL.BusinessEntities;
    
    #endregion

    #region Globals

    internal class GetOvenSearchIdentity
	{
        /// <summary>
        /// This is the constructor which sets the GetOvenSearchIdentity properties.
        /// </summary>
        public GetOvenSearchIdentity(bool? active, int? locationID, string ovenName, string ovenDescription, int? currentPage, int? pageSize, string sortBy)
        {
            // Values are stored unchecked, so a null, zero or negative page number or page size
            // reaches the procedure exactly as given.
            Active = active;
            LocationID = locationID;
            OvenName = ovenName;
            OvenDescription = ovenDescription;
            CurrentPage = currentPage;
            PageSize = pageSize;
            SortBy = sortBy;
        }

        #region Constructors

        public bool? Active { get; set; }

        public int? LocationID { get; set; }

        public string OvenName { get; set; }

        public string OvenDescription { get; set; }

        public int? CurrentPage { get; set; }

        public int? PageSize { get; set; }

        public string SortBy { get; set; }
        #endregion
    }
        #endregion
}
