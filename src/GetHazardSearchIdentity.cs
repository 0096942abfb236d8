/*
 * Holds the eleven arguments passed to the GetHazardSearch procedure, one property for each
 * parameter GetHazardSearchSelectionFactory adds. The nullable and string properties let a caller
 * leave a filter or paging value unset; a null is passed on unchanged as the parameter value.
 */
namespace BraveNor.LIMS.DAL.DataAccess {
    /// <summary> Represents some arguments for the GetHazardSearch database wrapper call. </summary>
    internal class GetHazardSearchIdentity {
        /// <summary>
        /// Arguments are positional and several share a type, so swapping hazardName and
        /// hazardDescription, or currentPage and pageSize, compiles but assigns the wrong filters.
        /// </summary>
        public GetHazardSearchIdentity(string hazardName, string hazardDescription, short? divisionID, string category, string regulationCode, string additionalTag, bool? active, int? flags, int? currentPage, int? pageSize, string sortBy) {
            this.HazardName = hazardName;
            this.HazardDescription = hazardDescription;
            this.DivisionID = divisionID;
            this.Category = category;
            this.RegulationCode = regulationCode;
            this.AdditionalTag = additionalTag;
            this.Active = active;
            this.Flags = flags;
            this.CurrentPage = currentPage;
            this.PageSize = pageSize;
            this.SortBy = sortBy;
        }

        public string HazardName  { get; set; }
        public string HazardDescription  { get; set; }
        public short? DivisionID  { get; set; }
        public string Category  { get; set; }
        public string RegulationCode  { get; set; }
        public string AdditionalTag  { get; set; }
        public bool? Active  { get; set; }
        public int? Flags  { get; set; }
        public int? CurrentPage  { get; set; }
        public int? PageSize  { get; set; }
        public string SortBy  { get; set; }
    }
}
