/*
 * Holds the filter, paging and sort values for a user-to-printer search. The constructor fills
 * them, and GetUserToPrinterSearchSelectionFactory reads them and sends each one as a stored
 * procedure parameter. Every criterion is nullable or a reference, so any of them can be left
 * unset.
 */
using BraveNor.LIMS.DAL.BusinessEntities;

namespace BraveNor.LIMS.DAL.DataAccess
{
    internal class GetUserToPrinterSearchIdentity
    {
        public GetUserToPrinterSearchIdentity(bool? active, int? locationID, int? printerID, string userName, int? currentPage, int? pageSize, string sortBy)
        {
            Active = active;
            LocationID = locationID;
            PrinterID = printerID;
            UserName = userName;
            CurrentPage = currentPage;
            PageSize = pageSize;
            SortBy = sortBy;
        }

        public bool? Active { get; set; }
 
        public int? LocationID { get; set; }
 
        public int? PrinterID { get; set; }
 
        public string UserName { get; set; }
        
        public int? CurrentPage { get; set; }
        
        public int? PageSize { get; set; }
        
        public string SortBy { get; set; }
    }
}
