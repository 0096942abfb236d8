#region Auto-generated class
using System.Data.Common;
using Microsoft.Practices.EnterpriseLibrary.Data;
#endregion

namespace BraveNor.LIMS.DAL.DataAccess
{
    /// <summary>
    /// An identity for a specific implementation of GetPhoneEmailSearch.
    /// </summary>
    internal sealed class GetPhoneEmailSearchIdentity
    {
        #region Members variables
		#region Private fields
		/// <summary>
        /// Parameter : ActiveField
        /// </summary>
        private bool? active;
		/// <summary>
        /// Parameter : PhoneEmailIDField
        /// </summary>
        private int? phoneEmailID;
		/// <summary>
        /// Parameter : PhoneEmailTypeIDField
        /// </summary>
        private int? phoneEmailTypeID;
		/// <summary>
        /// Parameter : PhoneEmailNameField
        /// </summary>
        private string phoneEmailName;
		/// <summary>
        /// Parameter : ExtensionField
        /// </summary>
        private string @extension;
		/// <summary>
        /// Parameter : ClientContactIDField
        /// </summary>
        private int? clientContactID;
		/// <summary>
        /// Parameter : AddressIDField
        /// </summary>
        private int? addressID;
		/// <summary>
        /// Parameter : SortBy
        /// </summary>
        private string sortBy;
		/// <summary>
        /// Parameter : CurrentPage
        /// </summary>
        private int? currentPage;
		/// <summary>
        /// Parameter : PageSize
        /// </summary>
        private int? pageSize;
        #endregion 
        #endregion

        #region Constructions
        /// <summary>
        /// Constructor for GetPhoneEmailSearchIdentity.
        /// </summary>
        /// <param name="active">Supplies the implementation of the interface.</param>
        /// <param name="phoneEmailID">Supplies the implementation of the interface.</param>
        /// <param name="phoneEmailTypeID">Supplies the implementation of the interface.</param>
        /// <param name="phoneEmailName">Supplies the implementation of the interface.</param>
        /// <param name="extension">Supplies the implementation of the interface.</param>
        /// <param name="clientContactID">Supplies the implementation of the interface.</param>
        /// <param name="addressID">Supplies the implementation of the interface.</param>
        /// <param name="sortBy">Supplies the implementation of the <paramref name="sortBy"/>.</param>
        /// <param name="currentPage">Supplies the implementation of the <paramref name="currentPage"/>.</param>
        /// <param name="pageSize">Supplies the implementation of the <paramref name="pageSize"/>.</param>
        public GetPhoneEmailSearchIdentity(bool? active, int? phoneEmailID, int? phoneEmailTypeID, string phoneEmailName, string extension, int? clientContactID, int? addressID, string sortBy, int? currentPage, int? pageSize)
        {
            // Null filter, paging and sort values are kept as null, and the stored procedure
            // decides how they behave.
            this.active = active;
            this.phoneEmailID = phoneEmailID;
            this.phoneEmailTypeID = phoneEmailTypeID;
            this.phoneEmailName = phoneEmailName;
            this.extension = extension;
            this.clientContactID = clientContactID;
            this.addressID = addressID;
            this.sortBy = sortBy;
            this.currentPage = currentPage;
            this.pageSize = pageSize;
        }
        #endregion

        #region Properties
        /// <summary>
        /// Gets the Active parameter.
        /// </summary>
        public bool? Active { get { return active; } }
        /// <summary>
        /// Gets the PhoneEmailID parameter.
        /// </summary>
        public int? PhoneEmailID { get { return phoneEmailID; } }
        /// <summary>
        /// Gets the PhoneEmailTypeID parameter.
        /// </summary>
        public int? PhoneEmailTypeID { get { return phoneEmailTypeID; } }
        /// <summary>
        /// Gets the PhoneEmailName parameter.
        /// </summary>
        public string PhoneEmailName { get { return phoneEmailName; } }
        /// <summary>
        /// Gets the Extension parameter.
        /// </summary>
        public string Extension { get { return @extension; } }
        /// <summary>
        /// Gets the ClientContactID parameter.
        /// </summary>
        public int? ClientContactID { get { return clientContactID; } }
        /// <summary>
        /// Gets the AddressID parameter.
        /// </summary>
        public int? AddressID { get { return addressID; } }
        /// <summary>
        /// Gets the SortBy parameter.
        /// </summary>
        public string SortBy { get { return sortBy; } }
        /// <summary>
        /// Gets the CurrentPage parameter.
        /// </summary>
        public int? CurrentPage { get { return currentPage; } }
        /// <summary>
        /// Gets the PageSize parameter.
        /// </summary>
        public int? PageSize { get { return pageSize; } }
        #endregion
    }
}
