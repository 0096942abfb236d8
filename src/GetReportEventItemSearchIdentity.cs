/*
 * Holds the criteria for a ReportEventItem search: optional filter values, paging settings and a
 * sort key, each a settable property filled once by the constructor. Nullable types let a caller
 * leave any filter unset as null; nothing here validates or interprets the values.
 */
using System;

namespace BraveNor.LIMS.DAL.DataAccess
{
    /// <summary>
    /// Class GetReportEventItemSearchIdentity provides the select identity search
    /// for the ReportEventItemRepository Class.
    /// Generator Version: 2.0
    /// </summary>
    internal class GetReportEventItemSearchIdentity
    {
    	/// <summary>
    	/// Arguments are taken by position and six of them share type Int32?, so passing them in
    	/// the wrong order still compiles and quietly changes the search; values such as a zero
    	/// pageSize are stored exactly as given.
    	/// </summary>
    	public GetReportEventItemSearchIdentity(Int32? reportEventItemID, Int32? reportEventID, Int32? reportBatchEventID, String belongsTo, Int64? recordID, Int32? flags, Int32? currentPage, Int32? pageSize, String sortBy)
        {
        	ReportEventItemID = reportEventItemID;
            ReportEventID = reportEventID;
            ReportBatchEventID = reportBatchEventID;
            BelongsTo = belongsTo;
            RecordID = recordID;
            Flags = flags;
            CurrentPage = currentPage;
            PageSize = pageSize;
            SortBy = sortBy;
        }

        public Int32? ReportEventItemID
        {
            get;
            set;
        }

        public Int32? ReportEventID
        {
            get;
            set;
        }

        public Int32? ReportBatchEventID
        {
            get;
            set;
        }

        public String BelongsTo
        {
            get;
            set;
        }

        public Int64? RecordID
        {
            get;
            set;
        }

        public Int32? Flags
        {
            get;
            set;
        }

        public Int32? CurrentPage
        {
            get;
            set;
        }

        public Int32? PageSize
        {
            get;
            set;
        }

        public String SortBy
        {
            get;
            set;
        }
    }
}
