/*
 * Holds the five arguments for GetLegacyQCSampleResultSearch in one object, so they can travel
 * through the selection path, which takes a single value.
 */
using System;

namespace BraveNor.LIMS.DAL.DataAccess
{
    internal class GetLegacyQCSampleResultSearchIdentity
    {
        /// <summary>
        /// Every argument may be null, and the constructor copies them without checks or defaults.
        /// </summary>
        public GetLegacyQCSampleResultSearchIdentity(Int64? legacyQCSampleID, string elementSymbol, Int32? currentPage, Int32? pageSize, string sortBy)
        {
            this.LegacyQCSampleID = legacyQCSampleID;
            this.ElementSymbol = elementSymbol;
            this.CurrentPage = currentPage;
            this.PageSize = pageSize;
            this.SortBy = sortBy;
        }

        public Int64? LegacyQCSampleID { get; set; }
        public String ElementSymbol { get; set; }
        public Int32? CurrentPage { get; set; }
        public Int32? PageSize { get; set; }
        public String SortBy { get; set; }
    }
}
