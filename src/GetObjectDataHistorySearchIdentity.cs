/*
 * Carries the criteria for one ObjectDataHistory search from the repository's
 * GetObjectDataHistorySearch to GetObjectDataHistorySearchSelectionFactory, which copies each
 * property into a stored procedure parameter of the same name. It holds values only and checks
 * none of them.
 */
using System;

namespace BraveNor.LIMS.DAL.DataAccess
{
    internal class GetObjectDataHistorySearchIdentity
    {
        /// <summary>
        /// Every value is stored exactly as given, null included. The paging and sort arguments are
        /// not checked here either, so a zero or negative page size reaches the database unchanged.
        /// </summary>
        public GetObjectDataHistorySearchIdentity(string belongsTo, string recordID, string fieldName, int? fieldDataType, string fieldValue, string reason, int? flags, string createdFrom, DateTime? createdOn, string createdBy, int? currentPage, int? pageSize, string sortBy)
        {
            BelongsTo = belongsTo;
            RecordID = recordID;
            FieldName = fieldName;
            FieldDataType = fieldDataType;
            FieldValue = fieldValue;
            Reason = reason;
            Flags = flags;
            CreatedFrom = createdFrom;
            CreatedOn = createdOn;
            CreatedBy = createdBy;
            CurrentPage = currentPage;
            PageSize = pageSize;
            SortBy = sortBy;
        }

        public string BelongsTo { get; set; }

        public string RecordID { get; set; }

        public string FieldName { get; set; }

        public int? FieldDataType { get; set; }

        public string FieldValue { get; set; }

        public string Reason { get; set; }

        public int? Flags { get; set; }

        public string CreatedFrom { get; set; }

        public DateTime? CreatedOn { get; set; }

        public string CreatedBy { get; set; }

        public int? CurrentPage { get; set; }

        public int? PageSize { get; set; }

        public string SortBy { get; set; }
    }
}
