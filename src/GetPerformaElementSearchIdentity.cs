/*
 * Holds the eleven search criteria for the GetPerformaElementSearch procedure. The repository
 * builds one instance per search, and GetPerformaElementSearchSelectionFactory copies each
 * property into a procedure parameter without checking for null.
 */
using Microsoft.Practices.EnterpriseLibrary.Data;
using System;

namespace BraveNor.LIMS.DAL.DataAccess
{
    /// <summary>
    /// Identifies the business domain object to be restored in a GetPerformaElementSearchSelectionFactory.
    /// </summary>
    internal class GetPerformaElementSearchIdentity
    {
        /// <summary>
        /// Arguments must be passed positionally in this order, with flags fourth after elementID.
        /// This differs from the order of the properties below, so callers such as the repository
        /// must follow the constructor, not the property list.
        /// </summary>
        public GetPerformaElementSearchIdentity(int? performaID, int? locationID, int? elementID, int? flags, string digestCode, string analysisCode, string elementName, string elementSymbol , int? currentPage, int? pageSize, string sortBy)
        {
            this.PerformaID = performaID;
            this.LocationID = locationID;
            this.ElementID = elementID;
            this.DigestCode = digestCode;
            this.AnalysisCode = analysisCode;
            this.ElementName = elementName;
            this.ElementSymbol = elementSymbol;
            this.Flags = flags;
            this.CurrentPage = currentPage;
            this.PageSize = pageSize;
            this.SortBy = sortBy;
        }

        #region public members
        //parameter of stored procedure to perform the search

        public int? PerformaID { get; set; }
        public int? LocationID { get; set; }
        public int? ElementID { get; set; }
        public string DigestCode { get; set; }
        public string AnalysisCode { get; set; }
        public string ElementName { get; set; }
        public string ElementSymbol { get; set; }
        public int? Flags { get; set; }
        /// <summary>
        /// CurrentPage, PageSize and SortBy control paging and ordering. They are sent to the
        /// procedure alongside the filter values.
        /// </summary>
        public int? CurrentPage { get; set; }
        public int? PageSize { get; set; }
        public string SortBy { get; set; }

        #endregion
    }
}
