/*
 * Carries the criteria for a StandardCRM search from StandardCRMRepository.GetStandardCRMSearch to
 * GetStandardCRMSearchSelectionFactory, which copies each property into a stored-procedure
 * parameter.
 */
using Microsoft.Practices.EnterpriseLibrary.Data;
using BraveNor.LIMS.DAL.DataAccess.Generic;

namespace BraveNor.LIMS.DAL.DataAccess
{
    internal class GetStandardCRMSearchIdentity
    {

        /// <summary>
        /// The constructor only copies its arguments and checks nothing, so null criteria and any
        /// paging numbers pass straight through to the command.
        /// </summary>
        public GetStandardCRMSearchIdentity(int? standardId,
                                       string digestCode,
                                       string elementSymbol,
                                       int? currentPage,
                                       int? pageSize,
                                       string sortBy,
                                       int? locationID)
        {
            StandardId = standardId;
            DigestCode = digestCode;
            ElementSymbol = elementSymbol;
            CurrentPage = currentPage;
            PageSize = pageSize;
            SortBy = sortBy;
            LocationID = locationID;

        }

        #region Properties
        /// <summary>
        /// Every property stays settable, so a criterion can be changed after construction and
        /// before the command is built.
        /// </summary>
        public int? StandardId { get; set; }
        public string DigestCode { get; set; }
        public string ElementSymbol { get; set; }
        public int? CurrentPage { get; set; }
        public int? PageSize { get; set; }
        public string SortBy { get; set; }
        public int? LocationID { get; set; }
        #endregion

    }

}
