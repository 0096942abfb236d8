/*
 * Carries the criteria of one caveat search from the caller to the search selection factory, which
 * sends each property as a stored-procedure parameter. Every criterion is nullable or a string, so
 * any of them can be left unset; the constructor takes all fourteen in a fixed order and copies
 * them unchanged, with no validation, defaults or trimming. Because the properties have public
 * setters, criteria can also be changed after construction and before the command is built.
 */
namespace BraveNor.LIMS.DAL.DataAccess
{
    /// <summary>
    /// Encapsulates the criteria of a caveat search.
    /// </summary>
    internal class GetCaveatSearchIdentity
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="GetCaveatSearchIdentity"/> class.
        /// </summary>
        /// <param name="caveatID">caveatID.</param> 
        /// <param name="caveatCode">caveatCode.</param> 
        /// <param name="caveatDescription">caveatDescription.</param> 
        /// <param name="divisionID">divisionID.</param> 
        /// <param name="locationID">locationID.</param> 
        /// <param name="caveatType">caveatType.</param> 
        /// <param name="caveatSubType">caveatSubType.</param> 
        /// <param name="active">active.</param> 
        /// <param name="sequence">sequence.</param> 
        /// <param name="flags">flags.</param> 
        /// <param name="currentPage">currentPage.</param> 
        /// <param name="pageSize">pageSize.</param> 
        /// <param name="sortBy">sortBy.</param> 
        /// <param name="multipleLocationIds">multipleLocationIds.</param> 
        public GetCaveatSearchIdentity(System.Nullable<int> caveatID, System.String caveatCode, System.String caveatDescription, System.Nullable<short> divisionID, System.Nullable<int> locationID, System.String caveatType, System.String caveatSubType, System.Nullable<bool> active, System.Nullable<short> sequence, System.Nullable<int> flags, System.Nullable<int> currentPage, System.Nullable<int> pageSize, System.String sortBy, System.String multipleLocationIds)
        {
            CaveatID = caveatID;
            CaveatCode = caveatCode;
            CaveatDescription = caveatDescription;
            DivisionID = divisionID;
            LocationID = locationID;
            CaveatType = caveatType;
            CaveatSubType = caveatSubType;
            Active = active;
            Sequence = sequence;
            Flags = flags;
            // Paging and sort values sit beside the filter fields and pass through as given;
            // nothing here checks a zero or negative page number or size.
            CurrentPage = currentPage;
            PageSize = pageSize;
            SortBy = sortBy;
            // MultipleLocationIds is one string rather than a list, so any number of location keys
            // have to be joined into it by the caller.
            MultipleLocationIds = multipleLocationIds;
        }

        public System.Nullable<int> CaveatID { get; set; }
        public System.String CaveatCode { get; set; }
        public System.String CaveatDescription { get; set; }
        /// <summary>
        /// DivisionID and Sequence are short, matching the Int16 parameters and the GetInt16 reads
        /// used for caveat rows.
        /// </summary>
        public System.Nullable<short> DivisionID { get; set; }
        public System.Nullable<int> LocationID { get; set; }
        public System.String CaveatType { get; set; }
        public System.String CaveatSubType { get; set; }
        public System.Nullable<bool> Active { get; set; }
        public System.Nullable<short> Sequence { get; set; }
        public System.Nullable<int> Flags { get; set; }
        public System.Nullable<int> CurrentPage { get; set; }
        public System.Nullable<int> PageSize { get; set; }
        public System.String SortBy { get; set; }
        public System.String MultipleLocationIds { get; set; }
    }
}
