/*
 * Holds the nine criteria for a report export template search so they can travel as one object to
 * GetReportExportTemplateSearchSelectionFactory, which turns each property into a stored-procedure
 * parameter. Every value-type criterion is nullable, so any of them can be left unset.
 */
namespace BraveNor.LIMS.DAL.DataAccess
{
    using System;
    using Microsoft.Practices.EnterpriseLibrary.Data;
    using BraveNor.LIMS.DAL.BusinessEntities;

    internal class GetReportExportTemplateSearchIdentity
    {
        /// <summary>
        /// Copies each argument into the property of the same name. Nothing is validated, so null,
        /// zero or negative paging values pass through untouched.
        /// </summary>
        public GetReportExportTemplateSearchIdentity(int? reportExportTemplateID, string reportExportTemplateName, int? reportExportTemplateTypeID,
                                                         int? locationID, int? flags, 
                                                         int? flagsOperator,
                                                         int? currentPage, int? pageSize, string sortBy)
        {
            this.ReportExportTemplateID = reportExportTemplateID;
            this.ReportExportTemplateName = reportExportTemplateName;
            this.ReportExportTemplateTypeID = reportExportTemplateTypeID;
            this.LocationID = locationID;
            this.Flags = flags;            
            this.FlagsOperator = flagsOperator;
            this.CurrentPage = currentPage;
            this.PageSize = pageSize;
            this.SortBy = sortBy;            
        }

        public int? ReportExportTemplateID { get; set; }

        public string ReportExportTemplateName { get; set; }

        public int? ReportExportTemplateTypeID { get; set; }

        public int? LocationID { get; set; }

        public int? Flags { get; set; }

        public int? FlagsOperator { get; set; }

        /// <summary>
        /// The paging values are only carried; no offset or bound is computed here.
        /// </summary>
        public int? CurrentPage { get; set; }


        public int? PageSize { get; set; }


        public string SortBy { get; set; }
    }
}
