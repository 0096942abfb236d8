/*
 * Carries the ten criteria of an Analysis search as one object, so that
 * GetAnalysisSearchSelectionFactory can take a single argument. Every non-string field is
 * nullable, so a caller can leave any criterion unset. The constructor copies each argument into
 * its property and does no validation.
 */
namespace BraveNor.LIMS.DAL.DataAccess
{
    internal class GetAnalysisSearchIdentity
    {
        public GetAnalysisSearchIdentity(bool? active, int? locationID, string analysisCode, string analysisName, string analysisDescription, int? analysisTypeID, int? currentPage, int? pageSize, string sortBy,string multipleLocationIds)
        {
            Active = active;
            LocationID = locationID;
            AnalysisCode = analysisCode;
            AnalysisName = analysisName;
            AnalysisDescription = analysisDescription;
            AnalysisTypeID = analysisTypeID;
            CurrentPage = currentPage;
            PageSize = pageSize;
            SortBy = sortBy;
            MultipleLocationIds = multipleLocationIds;
        }

        public bool? Active { get; set; }

        public int? LocationID { get; set; }

        public string AnalysisCode { get; set; }

        public string AnalysisName { get; set; }

        public string AnalysisDescription { get; set; }

        public int? AnalysisTypeID { get; set; }

        public int? CurrentPage { get; set; }

        public int? PageSize { get; set; }

        public string SortBy { get; set; }

        public string MultipleLocationIds { get; set; }
    }
}
