/*
 * Holds the optional filter, paging and sort values for a DisposalMethod search, so that the
 * repository can pass them as the single argument the search selection factory accepts.
 */
namespace BraveNor.LIMS.DAL.DataAccess
{
    internal class GetDisposalMethodSearchIdentity
    {
        #region Constructors

        /// <summary>
        /// Copies each argument into the property of the same name, with no validation or
        /// defaulting; nulls stay null.
        /// </summary>
        public GetDisposalMethodSearchIdentity(int? disposalMethodID, string disposalMethodCode, string disposalMethodDescription, bool? active, short? divisionID, int? locationID, int? currentPage, int? pageSize, string sortBy)
        {
            DisposalMethodID = disposalMethodID;
            DisposalMethodCode = disposalMethodCode;
            DisposalMethodDescription = disposalMethodDescription;
            Active = active;
            DivisionID = divisionID;
            LocationID = locationID;
            CurrentPage = currentPage;
            PageSize = pageSize;
            SortBy = sortBy;
        }
        #endregion

        #region Properties
    
        /// <summary>
        /// Nullable types let every filter be left unset. The selection factory forwards these
        /// values as they are.
        /// </summary>
        public int? DisposalMethodID { get; set; }
        public string DisposalMethodCode { get; set; }
        public string DisposalMethodDescription { get; set; }
        public bool? Active { get; set; }
        public short? DivisionID { get; set; }
        public int? LocationID { get; set; }
        /// <summary>
        /// CurrentPage, PageSize and SortBy are not entity properties; they only shape the search
        /// query.
        /// </summary>
        public int? CurrentPage { get; set; }
        public int? PageSize { get; set; }
        public string SortBy { get; set; }
        #endregion
    }
}
