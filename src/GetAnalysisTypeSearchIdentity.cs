/*
 * Holds the six criteria of AnalysisTypeRepository.GetAnalysisTypeSearch in one object, because
 * the selection factory takes a single identity. The nullable members let a null reach the command
 * unchanged.
 */
namespace BraveNor.LIMS.DAL.DataAccess
{
    internal class GetAnalysisTypeSearchIdentity
    {
        #region Constructors

        /// <summary>
        /// Stores each argument as given, with no checks; for example, a negative pageSize is kept
        /// as it is.
        /// </summary>
        public GetAnalysisTypeSearchIdentity(bool? active, int? locationID, string analysisTypeName, int? currentPage, int? pageSize, string sortBy)
        {
            Active = active;
            LocationID = locationID;
            AnalysisTypeName = analysisTypeName;
            CurrentPage = currentPage;
            PageSize = pageSize;
            SortBy = sortBy;
        }
        #endregion

        #region Properties

        public bool? Active { get; set; }

        public int? LocationID { get; set; }

        public string AnalysisTypeName { get; set; }

        /// <summary>
        /// CurrentPage and PageSize become the procedure's currentPage and pageSize parameters;
        /// nothing here checks their range.
        /// </summary>
        public int? CurrentPage { get; set; }
        public int? PageSize { get; set; }

        public string SortBy { get; set; }

        #endregion
    }
}
