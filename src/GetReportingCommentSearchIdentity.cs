/*
 * Holds the nine optional criteria for the reporting-comment search and carries them as one object
 * to GetReportingCommentSearchSelectionFactory. That factory copies each property into the
 * stored-procedure parameter of the same name.
 */
using System;

namespace BraveNor.LIMS.DAL.DataAccess
{
     class GetReportingCommentSearchIdentity
     {
         /// <summary>
         /// Each argument is assigned only when it is non-null. The properties start out null, so a
         /// null argument leaves its property null, and that value reaches the command as is.
         /// </summary>
         public GetReportingCommentSearchIdentity(//Parameters)
                long? reportingCommentID,
                string belongsTo,
                long? recordID,
                string comment,
                int? flags,
                int? flagsOperator,
                int? currentPage,
                int? pageSize,
                string sortBy)
        {   
            if (reportingCommentID != null) ReportingCommentID = reportingCommentID;
            if (belongsTo != null) BelongsTo = belongsTo;
            if (recordID != null) RecordID = recordID;
            if (comment != null) Comment = comment;
            if (flags != null) Flags = flags;
            if (flagsOperator != null) FlagsOperator = flagsOperator;
            if (currentPage != null) CurrentPage = currentPage;
            if (pageSize != null) PageSize = pageSize;
            if (sortBy != null) SortBy = sortBy;               
        }
        //*********ReportingComment**************
        public long? ReportingCommentID { get; set; }

        public string BelongsTo { get; set; }

        public long? RecordID { get; set; }

        public string Comment { get; set; }

        public int? Flags { get; set; }

        public int? FlagsOperator { get; set; }

        /// <summary>
        /// CurrentPage and PageSize are stored without range checks, so zero or negative values
        /// reach the procedure unchanged.
        /// </summary>
        public int? CurrentPage { get; set; }

        public int? PageSize { get; set; }

        public string SortBy { get; set; }

    }
}
