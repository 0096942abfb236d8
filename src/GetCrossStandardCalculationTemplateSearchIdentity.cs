/*
 * Holds the search criteria for the cross standard calculation template search so they can travel
 * as a single argument to the selection factory. That factory copies each property into a
 * procedure parameter.
 */
namespace BraveNor.LIMS.DAL.DataAccess
{
    internal class GetCrossStandardCalculationTemplateSearchIdentity
    {
        /// <summary>
        /// Each argument is copied unchanged. Any of them may be null, and no range check is made
        /// on the page number or page size.
        /// </summary>
        public GetCrossStandardCalculationTemplateSearchIdentity(
        long? crossStandardCalculationTemplateID,
        string templateName,
        string schemeIDs,
        int? dependentSchemeID,
        long? jobID,
        bool? active,
        int? flags,
        int? flagsOperator,
            int? locationID,
            int? currentPage,
            int? pageSize,
            string sortBy)
        {
            this.CrossStandardCalculationTemplateID = crossStandardCalculationTemplateID;
            this.TemplateName = templateName;
            this.SchemeIDs = schemeIDs;
            this.DependentSchemeID = dependentSchemeID;
            this.JobID = jobID;
            this.Active = active;
            this.Flags = flags;
            this.FlagsOperator = flagsOperator;
            this.LocationID = locationID;
            this.CurrentPage = currentPage;
            this.PageSize = pageSize;
            this.SortBy = sortBy;
        }

        public long? CrossStandardCalculationTemplateID { get; set; }
        public string TemplateName { get; set; }
        /// <summary>
        /// SchemeIDs is a single string, not a list, and it is passed to the procedure as-is.
        /// </summary>
        public string SchemeIDs { get; set; }
        public int? DependentSchemeID { get; set; }
        public long? JobID { get; set; }
        public bool? Active { get; set; }
        public int? Flags { get; set; }
        public int? FlagsOperator { get; set; }
            public int? LocationID { get; set; }
            public int? CurrentPage { get; set; }
            public int? PageSize { get; set; }
            public string SortBy { get; set; }
        }
}
