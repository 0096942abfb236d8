/*
 * Carries the filter, paging and sort values for a reporting template detail search in one object.
 * Nullable numbers and null strings let each criterion be left unset, and every value can still be
 * changed after construction.
 */
using BraveNor.LIMS.DAL.DataAccess.Generic;
using System;

namespace BraveNor.LIMS.DAL.DataAccess
{
    internal class GetReportingTemplateDetailSearchIdentity
    {
        #region Constructor

        /// <summary>
        /// Arguments are stored in the order given. flags comes before the paging values and sortBy
        /// is last, so positional callers must follow that order.
        /// </summary>
        public GetReportingTemplateDetailSearchIdentity(Int32? reportingTemplateDetailID, Int32? reportingTemplateID, string detailType, Int16? sequence, string belongsTo, string recordID, string value1, string value2, Int32? flags, Int32? currentPage, Int32? pageSize, string sortBy)
        {
            this.ReportingTemplateDetailID = reportingTemplateDetailID;
            this.ReportingTemplateID = reportingTemplateID;
            this.DetailType = detailType;
            this.Sequence = sequence;
            this.BelongsTo = belongsTo;
            this.RecordID = recordID;
            this.Value1 = value1;
            this.Value2 = value2;
            this.Flags = flags;
            this.CurrentPage = currentPage;
            this.PageSize = pageSize;
            this.SortBy = sortBy;
        }//Constructor

        #endregion

        #region Properties

        public Int32? ReportingTemplateDetailID { get; set; }
        public Int32? ReportingTemplateID { get; set; }
        public string DetailType { get; set; }
        public Int16? Sequence { get; set; }
        public string BelongsTo { get; set; }
        public string RecordID { get; set; }
        public string Value1 { get; set; }
        public string Value2 { get; set; }
        public Int32? Flags { get; set; }
        /// <summary>
        /// CurrentPage, PageSize and SortBy hold paging and ordering input, not a detail column.
        /// </summary>
        public Int32? CurrentPage { get; set; }
        public Int32? PageSize { get; set; }
        public string SortBy { get; set; }

        #endregion
    }//Class - GetReportingTemplateDetailSearchIdentity
}//Namespace
