/*
 * Carries the 26 optional criteria of a transaction-log search from
 * TransactionLogRepository.GetTransactionLogSearch to GetTransactionLogSearchSelectionFactory,
 * which copies each property into a parameter of the GetTransactionLogSearch stored procedure. The
 * class holds state only and has no logic or validation. Every value-type property is nullable, so
 * an unset criterion reaches the procedure as null, and the procedure decides what a null
 * criterion means.
 */
using System;

namespace BraveNor.LIMS.DAL.DataAccess
{
    internal class GetTransactionLogSearchIdentity
    {
        /// <summary>
        /// Arguments are positional and the repository passes all 26 in this exact order; many
        /// neighbouring parameters share a type (string, DateTime?), so swapping two of them still
        /// compiles and silently sends a value to the wrong criterion.
        /// </summary>
        public GetTransactionLogSearchIdentity(
            long? transactionLogID,
            string belongTo,
            string recordID,
            string description,
            string type,
            int? statusID,
            string errorMessage,
            DateTime? sentDate,
            short? sentCount,
            DateTime? confirmedDate,
            short? divisionID,
            string messageFormat,
            DateTime? processedOn,
            string processedBy,
            int? flags,
            long? sourceSystemID,
            int? currentPage,
            int? pageSize,
            string sortBy,
            DateTime? createdOnFrom,
            DateTime? createdOnTo,
            string sourceSystemName,
            string externalTransactionID,
            string content,
            DateTime? processedOnFrom,
            DateTime? processedOnTo)
        {
            this.TransactionLogID = transactionLogID;
            this.BelongTo = belongTo;
            this.RecordID = recordID;
            this.Description = description;
            this.Type = type;
            this.StatusID = statusID;
            this.ErrorMessage = errorMessage;
            this.SentDate = sentDate;
            this.SentCount = sentCount;
            this.ConfirmedDate = confirmedDate;
            this.DivisionID = divisionID;
            this.MessageFormat = messageFormat;
            this.ProcessedOn = processedOn;
            this.ProcessedBy = processedBy;
            this.Flags = flags;
            this.SourceSystemID = sourceSystemID;
            this.CurrentPage = currentPage;
            this.PageSize = pageSize;
            this.SortBy = sortBy;
            this.CreatedOnFrom = createdOnFrom;
            this.CreatedOnTo = createdOnTo;
            this.SourceSystemName = sourceSystemName;
            this.ExternalTransactionID = externalTransactionID;
            this.Content = content;
            this.ProcessedOnFrom = processedOnFrom;
            this.ProcessedOnTo = processedOnTo;
        }

        public long? TransactionLogID { get; set; }
        public string BelongTo { get; set; }
        public string RecordID { get; set; }
        public string Description { get; set; }
        public string Type { get; set; }
        public int? StatusID { get; set; }
        public string ErrorMessage { get; set; }
        public DateTime? SentDate { get; set; }
        public short? SentCount { get; set; }
        public DateTime? ConfirmedDate { get; set; }
        public short? DivisionID { get; set; }
        public string MessageFormat { get; set; }
        public DateTime? ProcessedOn { get; set; }
        public string ProcessedBy { get; set; }
        public int? Flags { get; set; }
        public long? SourceSystemID { get; set; }
        /// <summary>
        /// CurrentPage, PageSize and SortBy are paging and ordering controls rather than row
        /// filters; they go to the procedure unchecked, so a zero or negative page number or size
        /// is whatever the procedure makes of it.
        /// </summary>
        public int? CurrentPage { get; set; }
        public int? PageSize { get; set; }
        public string SortBy { get; set; }
        /// <summary>
        /// The From/To pairs (CreatedOn and ProcessedOn) bound a date range; nothing here checks
        /// that From is not after To.
        /// </summary>
        public DateTime? CreatedOnFrom { get; set; }
        public DateTime? CreatedOnTo { get; set; }
        public string SourceSystemName { get; set; }
        public string ExternalTransactionID { get; set; }
        public string Content { get; set; }
        public DateTime? ProcessedOnFrom { get; set; }
        public DateTime? ProcessedOnTo { get; set; }
    }
}
