/*
 * Holds the criteria for the ReportExportTemplateType search as nullable values. The constructor
 * sets them once, and GetReportExportTemplateTypeSearchSelectionFactory reads them back when it
 * builds the command parameters.
 */
using System;

namespace BraveNor.LIMS.DAL.DataAccess
{
    internal class GetReportExportTemplateTypeSearchIdentity 
    {
        /// <summary>
        /// Each argument is copied to the property of the same name; a null argument leaves that
        /// criterion null, and it is handed on to the command as is.
        /// </summary>
        public GetReportExportTemplateTypeSearchIdentity(int? reportExportTemplateTypeID, string reportExportTemplateTypeName, int? locationID, int? flags, int? flagsOperator, int? currentPage, int? pageSize, string sortBy)
        {
            ReportExportTemplateTypeID = reportExportTemplateTypeID;
            ReportExportTemplateTypeName = reportExportTemplateTypeName;
            LocationID = locationID;
            Flags = flags;
            FlagsOperator = flagsOperator;
            CurrentPage = currentPage;
            PageSize = pageSize;
            SortBy = sortBy;
        }
        public int? ReportExportTemplateTypeID
        {
            get;
            set;
        }
        public string ReportExportTemplateTypeName
        {
            get;
            set;
        }
        public int? LocationID
        {
            get;
            set;
        }
        public int? Flags
        {
            get;
            set;
        }
        public int? FlagsOperator
        {
            get;
            set;
        }
        public int? CurrentPage
        {
            get;
            set;
        }
        public int? PageSize
        {
            get;
            set;
        }
        public string SortBy
        {
            get;
            set;
        }
    }
}
