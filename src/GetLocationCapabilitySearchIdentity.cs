/*
 * Holds the eight optional location capability search criteria in one object, because
 * ConstructSelectCommand takes a single identity argument. The constructor copies each argument
 * unchanged, and null values are kept and passed on to the stored procedure parameters.
 */
namespace BraveNor.LIMS.DAL.DataAccess
{
    internal class GetLocationCapabilitySearchIdentity
    {
        public GetLocationCapabilitySearchIdentity(int? locationCapabilityID, short? divisionID, int? locationID, string digestCode, int? flags, int? currentPage, int? pageSize, string sortBy)
        {
            this.LocationCapabilityID = locationCapabilityID;
            this.DivisionID = divisionID;
            this.LocationID = locationID;
            this.DigestCode = digestCode;
            this.Flags = flags;
            this.CurrentPage = currentPage;
            this.PageSize = pageSize;
            this.SortBy = sortBy;
        }
        public int? LocationCapabilityID { get; set; }
        public short? DivisionID { get; set; }
        public int? LocationID { get; set; }
        public string DigestCode { get; set; }
        public int? Flags { get; set; }
        public int? CurrentPage { get; set; }
        public int? PageSize { get; set; }
        public string SortBy { get; set; }
    }
}
