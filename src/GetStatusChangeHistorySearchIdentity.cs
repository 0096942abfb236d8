/*
 * Carries the search criteria plus the paging and sorting inputs to
 * GetStatusChangeHistorySearchSelectionFactory, which copies each property into a stored procedure
 * parameter.
 */
using System;

namespace BraveNor.LIMS.DAL.DataAccess
{
    internal class GetStatusChangeHistorySearchIdentity
    {
        /// <summary>
        /// Every value is stored as given with no checks. The non-string criteria are nullable, so
        /// an unset value stays null until it reaches the command.
        /// </summary>
        public GetStatusChangeHistorySearchIdentity(int? statusChangeHistoryID, string tableName, long? recordID, 
            string fieldName, int? oldStatusID, int? newStatusID, string actionedBy, DateTime? actionedOn, int? currentPage, 
            int? pageSize, string sortBy)
        {
			StatusChangeHistoryID = statusChangeHistoryID;
			TableName = tableName;
			RecordID = recordID;
			FieldName = fieldName;
			OldStatusID = oldStatusID;
			NewStatusID = newStatusID;
			ActionedBy = actionedBy;
			ActionedOn = actionedOn;
			CurrentPage = currentPage;
			PageSize = pageSize;
			SortBy = sortBy;
        }

        public int? StatusChangeHistoryID { get; set; }
        public string TableName { get; set; }
        public long? RecordID { get; set; }
        public string FieldName { get; set; }
        public int? OldStatusID { get; set; }
        public int? NewStatusID { get; set; }
        public string ActionedBy { get; set; }
        public DateTime? ActionedOn { get; set; }
        public int? CurrentPage { get; set; }
        public int? PageSize { get; set; }
        public string SortBy { get; set; }
    }
}
