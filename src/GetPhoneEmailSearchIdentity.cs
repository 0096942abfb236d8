/*
 * Carries the criteria of a phone/email search as one object: active flag, IDs, name, extension,
 * owning contact or address, sort order and paging. GetPhoneEmailSearchSelectionFactory turns it
 * into stored procedure parameters.
 */
namespace BraveNor.LIMS.DAL.DataAccess
{
    #region INCLUDES

    using BraveNor.LIMS.DAL.BusinessEntities;

    #endregion
    
    #region Globals

    internal class GetPhoneEmailSearchIdentity
	{
        /// <summary>
        /// This is the constructor which sets the GetPhoneEmailSearchIdentity properties.
        /// </summary>
        public GetPhoneEmailSearchIdentity(bool? active, int? phoneEmailID, int? phoneEmailTypeID, string phoneEmailName, string extension, int? clientContactID, int? addressID, string sortBy, int? currentPage, int? pageSize)
        {
            // The constructor sets every property except ContactToPhoneEmailID, which stays null
            // unless it is assigned afterwards.
            Active = active;
            PhoneEmailID = phoneEmailID;
            PhoneEmailTypeID = phoneEmailTypeID;
            PhoneEmailName = phoneEmailName;
            Extension = extension;
            ClientContactID = clientContactID;
            AddressID = addressID;
            // Argument order differs from the oven search identity: here sortBy comes before
            // currentPage and pageSize. Callers passing arguments by position must follow this
            // order.
            SortBy = sortBy;
            CurrentPage = currentPage;
            PageSize = pageSize;
        }

        #region Constructors

        public bool? Active { get; set; }

        public int? ContactToPhoneEmailID { get; set; }

        public int? PhoneEmailID { get; set; }

        public int? PhoneEmailTypeID { get; set; }
        
        public string PhoneEmailName { get; set; }

        public string Extension { get; set; }

        public int? ClientContactID { get; set; }

        public int? AddressID { get; set; }

        public string SortBy { get; set; }

        public int? CurrentPage { get; set; }

        public int? PageSize { get; set; }
        #endregion
    }
        #endregion
}
