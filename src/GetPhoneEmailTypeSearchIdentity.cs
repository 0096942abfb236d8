/*
 * Holds the search criteria of a phone/email type lookup as one object: type ID, location, display
 * name, paging and sort order. GetPhoneEmailTypeSearchSelectionFactory turns it into stored
 * procedure parameters.
 */
namespace BraveNor.LIMS.DAL.DataAccess
{
    #region INCLUDES

    using BraveNor.LIMS.DAL.BusinessEntities;

    #endregion
    
    #region Globals

    internal class GetPhoneEmailTypeSearchIdentity
	{

        /// <summary>
        /// This is the constructor which sets the GetPhoneEmailTypeSearchIdentity properties.
        /// </summary>
        public GetPhoneEmailTypeSearchIdentity(int? phoneEmailTypeID, int? locationID, string displayName, int? currentPage, int? pageSize, string sortBy)
        {
            // Every argument is stored unchecked, so null, zero or negative paging values reach
            // the procedure as given.
            PhoneEmailTypeID = phoneEmailTypeID;
            LocationID = locationID;
            DisplayName = displayName;
            CurrentPage = currentPage;
            PageSize = pageSize;
            SortBy = sortBy;
        }

        #region Constructors

        public int? PhoneEmailTypeID { get; set; }

        public int? LocationID { get; set; }

        public string DisplayName { get; set; }

        public int? CurrentPage { get; set; }

        public int? PageSize { get; set; }

        public string SortBy { get; set; }
        #endregion
    }

    #endregion

}
