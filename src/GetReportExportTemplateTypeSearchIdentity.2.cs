/*
 * Bundles the eight search criteria for report export template types into one object, which
 * GetReportExportTemplateTypeSearchSelectionFactory reads to fill the stored-procedure parameters.
 * Value-type criteria are nullable, so any of them can be left unset.
 */
namespace BraveNor.LIMS.DAL.DataAccess
{
    using System;
    using Microsoft.Practices.EnterpriseLibrary.Data;
    using BraveNor.LIMS.DAL.BusinessEntities;

    internal class GetReportExportTemplateTypeSearchIdentity
    {
        /// <summary>
        /// Arguments are copied into properties of the same name with no validation, so null, zero
        /// or negative paging values pass through as given.
        /// </summary>
        public GetReportExportTemplateTypeSearchIdentity(int? reportExportTemplateTypeID, string reportExportTemplateTypeName,                                                                        
                                                         int? locationID, int? flags, 
                                                         int? flagsOperator,
                                                         int? currentPage, int? pageSize, string sortBy)
        {
            this.ReportExportTemplateTypeID = reportExportTemplateTypeID;
            this.ReportExportTemplateTypeName = reportExportTemplateTypeName;            
            this.LocationID = locationID;
            this.Flags = flags;            
            this.FlagsOperator = flagsOperator;
            this.CurrentPage = currentPage;
            this.PageSize = pageSize;
            this.SortBy = sortBy;            
        }

        public int? ReportExportTemplateTypeID { get; set; }

        public string ReportExportTemplateTypeName { get; set; }        

        public int? LocationID { get; set; }

        public int? Flags { get; set; }        

        public int? FlagsOperator { get; set; }

        /// <summary>
        /// These paging values are only carried; nothing here checks or computes them.
        /// </summary>
        public int? CurrentPage { get; set; }


        public int? PageSize { get; set; }


        public string SortBy { get; set; }
    }
}
