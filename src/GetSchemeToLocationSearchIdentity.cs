/*
 * Carries the filter, paging and sort values for the SchemeToLocation search.
 * GetSchemeToLocationSearchSelectionFactory copies each property into a stored-procedure parameter
 * of the same name.
 */
using System;
namespace BraveNor.LIMS.DAL.DataAccess
{
    internal class GetSchemeToLocationSearchIdentity
    {
        /// <summary>
        /// Stores the arguments as given, with no validation, so nulls and zero or negative page
        /// values reach the procedure unchanged.
        /// </summary>
        public GetSchemeToLocationSearchIdentity(int? schemeToLocationID, int? schemeID, int? locationID, int? flag, int? currentPage, int? pageSize, string sortBy)
        {
            SchemeToLocationID = schemeToLocationID;
            SchemeID = schemeID;
            LocationID = locationID;
            Flag = flag;
            CurrentPage = currentPage;
            PageSize = pageSize;
            SortBy = sortBy;
        }

        public Int32? SchemeToLocationID { get; set; }

        public Int32? SchemeID { get; set; }

        public Int32? LocationID { get; set; }

        public Int32? Flag { get; set; }

        public Int32? CurrentPage { get; set; }
        
        public Int32? PageSize { get; set; }
        
        public String SortBy { get; set; }
    }
}
