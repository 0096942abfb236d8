/*
 * Carries the search criteria and paging values for the GetReportingTemplateSearch procedure from
 * the caller to GetReportingTemplateSearchSelectionFactory, which sends each property as one
 * stored procedure parameter. Every value is nullable, so a caller can leave out any criterion by
 * passing null. The class holds no logic beyond the constructor's assignments.
 */
#region Using

using System;

#endregion

namespace BraveNor.LIMS.DAL.DataAccess
{
    internal class GetReportingTemplateSearchIdentity
    {
        public int? ReportingTemplateID { get; set; }
        public string ReportTemplateName { get; set; }
        public string ReportTemplateDescription { get; set; }
        public short? DivisionID { get; set; }
        public int? LocationID { get; set; }
        public int? ClientID { get; set; }
        public int? ProductID { get; set; }
        public int? GradeID { get; set; }
        public int? LayoutID { get; set; }
        public int? LanguageID { get; set; }
        public bool? Active { get; set; }
        public string DefaultTitle { get; set; }
        public int? TermConditionID { get; set; }
        public int? AccreditationID { get; set; }
        public int? EmailTemplateID { get; set; }
        public int? Flags { get; set; }
        /// <summary>
        /// MultipleLocationIds is a single string, sent as is in the procedure's
        /// MultipleLocationIds parameter; no format is imposed here.
        /// </summary>
        public string MultipleLocationIds { get; set; }
        /// <summary>
        /// CurrentPage, PageSize and SortBy are sent as the procedure's currentPage, pageSize and
        /// sortBy parameters, after all the filter values.
        /// </summary>
        public int? CurrentPage { get; set; }
        public int? PageSize { get; set; }
        public string SortBy { get; set; }

        /// <summary>
        /// The constructor's arguments are positional and come in a different order from the
        /// properties: multipleLocationIds is last, after sortBy. A caller that adds or reorders
        /// arguments must follow this list, not the property list.
        /// </summary>
        public GetReportingTemplateSearchIdentity
            (
              int? reportingTemplateID
            , string reportTemplateName
            , string reportTemplateDescription
            , short? divisionID
            , int? locationID
            , int? clientID
            , int? productID
            , int? gradeID
            , int? layoutID
            , int? languageID
            , bool? active
            , string defaultTitle
            , int? termConditionID
            , int? accreditationID
            , int? emailTemplateID
            , int? flags
            , int? currentPage
            , int? pageSize
            , string sortBy
            , string multipleLocationIds
        )
        {
            ReportingTemplateID = reportingTemplateID;
            ReportTemplateName = reportTemplateName;
            ReportTemplateDescription = reportTemplateDescription;
            DivisionID = divisionID;
            LocationID = locationID;
            ClientID = clientID;
            ProductID = productID;
            GradeID = gradeID;
            LayoutID = layoutID;
            LanguageID = languageID;
            Active = active;
            DefaultTitle = defaultTitle;
            TermConditionID = termConditionID;
            AccreditationID = accreditationID;
            EmailTemplateID = emailTemplateID;
            Flags = flags;
            CurrentPage = currentPage;
            PageSize = pageSize;
            SortBy = sortBy;
            MultipleLocationIds = multipleLocationIds;
        }
    }
}
