/*
 * Carries the criteria for an email spooler search to GetEmailSpoolerSearchSelectionFactory, which
 * copies each property into a stored procedure parameter of matching name. It is a plain holder
 * with public setters, so any property can be changed after construction and before the command is
 * built.
 */
using System;

namespace BraveNor.LIMS.DAL.DataAccess
{
    internal class GetEmailSpoolerSearchIdentity
    {
        /// <summary>
        /// Every argument is stored as given, with no checks and no defaults. A null in a nullable
        /// or string argument stays null until the command is built.
        /// </summary>
        public GetEmailSpoolerSearchIdentity(
            Nullable<int> locationID,
            Nullable<bool> isSent,
            Nullable<int> flags,
            Nullable<int> flagsOperator,
            string fromAddress,
            string toAddress,
            string subject,
            string body,
            string responseMessage,
            string createDateFrom,
            string createDateTo,
            string sentDateFrom,
            string sentDateTo,
            string createdBy,
            string sentBy,
            string belongsTo,
            Nullable<int> currentPage,
            Nullable<int> pageSize,
            string sortBy,
            string cCAddress,
            string bCCAddress)
        {
            // IsSent is assigned before LocationID, the reverse of the argument order. This has no
            // effect, because each line sets an independent property.
            this.IsSent = isSent;
            this.LocationID = locationID;
            this.Flags = flags;
            this.FlagsOperator = flagsOperator;
            this.FromAddress = fromAddress;
            this.ToAddress = toAddress;
            this.Subject = subject;
            this.Body = body;
            this.ResponseMessage = responseMessage;
            this.CreateDateFrom = createDateFrom;
            this.CreateDateTo = createDateTo;
            this.SentDateFrom = sentDateFrom;
            this.SentDateTo = sentDateTo;
            this.CreatedBy = createdBy;
            this.SentBy = sentBy;
            this.BelongsTo = belongsTo;
            this.CurrentPage = currentPage;
            this.PageSize = pageSize;
            this.SortBy = sortBy;
            this.CCAddress = cCAddress;
            this.BCCAddress = bCCAddress;
        }

        public Nullable<bool> IsSent { get; set; }

        public Nullable<int> LocationID { get; set; }

        public Nullable<int> Flags { get; set; }

        /// <summary>
        /// FlagsOperator is a separate integer that travels next to Flags; this code does not
        /// interpret its value.
        /// </summary>
        public Nullable<int> FlagsOperator { get; set; }

        public string FromAddress { get; set; }

        public string ToAddress { get; set; }

        public string Subject { get; set; }

        public string Body { get; set; }

        public string ResponseMessage { get; set; }

        /// <summary>
        /// Date bounds are held as strings, not DateTime, and are sent as DbType.String parameters.
        /// Nothing here parses or checks their format.
        /// </summary>
        public string CreateDateFrom { get; set; }

        public string CreateDateTo { get; set; }

        public string SentDateFrom { get; set; }

        public string SentDateTo { get; set; }

        public string CreatedBy { get; set; }

        public string SentBy { get; set; }

        public string BelongsTo { get; set; }

        /// <summary>
        /// CurrentPage and PageSize are nullable and passed through unchanged; no paging rule, such
        /// as the first page number, is applied here.
        /// </summary>
        public Nullable<int> CurrentPage { get; set; }

        public Nullable<int> PageSize { get; set; }

        public string SortBy { get; set; }

        public string CCAddress { get; set; }

        public string BCCAddress { get; set; }
    }
}
