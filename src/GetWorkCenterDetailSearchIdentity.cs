/*
 * Carries the nine search inputs for GetWorkCenterDetailSearch from WorkCenterDetailRepository to
 * GetWorkCenterDetailSearchSelectionFactory. That factory copies each property into a stored
 * procedure parameter of the same name.
 */
namespace BraveNor.LIMS.DAL.DataAccess
{
    internal class GetWorkCenterDetailSearchIdentity
    {
        /// <summary>
        /// The arguments are stored as given with no checks, so null filters and paging values
        /// reach the selection factory unchanged.
        /// </summary>
        public GetWorkCenterDetailSearchIdentity(long? workCenterDetailID, string workCenterDetailName, int? workCenterID, string digestCode, string analysisCode, int? capacity, int? currentPage, int? pageSize, string sortBy)
        {
            WorkCenterDetailID = workCenterDetailID;
            WorkCenterDetailName = workCenterDetailName;
            WorkCenterID = workCenterID;
            DigestCode = digestCode;
            AnalysisCode = analysisCode;
            Capacity = capacity;
            CurrentPage = currentPage;
            PageSize = pageSize;
            SortBy = sortBy;
        }
        
        public long? WorkCenterDetailID { get; set; }
        public string WorkCenterDetailName { get; set; }
        public int? WorkCenterID { get; set; }
        public string DigestCode { get; set; }
        public string AnalysisCode { get; set; }
        public int? Capacity { get; set; }
        public int? CurrentPage { get; set; }
        public int? PageSize { get; set; }
        public string SortBy { get; set; }
    }
}
