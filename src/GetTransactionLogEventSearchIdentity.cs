using System;

namespace BraveNor.LIMS.DAL.DataAccess 
{
    /// <summary>
    /// This class has the definition of the <see cref="GetTransactionLogEventSearchIdentity"/> type.
    /// </summary>
    internal class GetTransactionLogEventSearchIdentity
    {
        /// <summary>
        /// Crates new instance of <see cref="GetTransactionLogEventSearchIdentity"/> class.
        /// </summary>
        public GetTransactionLogEventSearchIdentity(Nullable<long> transactionLogEventID, string belongTo, string recordID, string logLevel, Nullable<bool> outCome, Nullable<int> flags, Nullable<System.DateTime> createdOn, string createdBy, string lastUpdatedBy, Nullable<int> currentPage, Nullable<int> pageSize, string sortBy)
        {
            // All filters are nullable; a null is stored as it is and handed to the procedure as
            // an absent filter.
            this.TransactionLogEventID = transactionLogEventID;
            this.BelongTo = belongTo;
            this.RecordID = recordID;
            this.LogLevel = logLevel;
            this.OutCome = outCome;
            this.Flags = flags;
            this.CreatedOn = createdOn;
            this.CreatedBy = createdBy;
            this.LastUpdatedBy = lastUpdatedBy;
            // Paging and sort values are not checked here; range checks, if any, are up to the
            // procedure.
            this.CurrentPage = currentPage;
            this.PageSize = pageSize;
            this.SortBy = sortBy;
        }

        

        /// <summary>
        /// Holds the value for this property.
        /// </summary>
		public Nullable<long> TransactionLogEventID { get; set; }

        /// <summary>
        /// Holds the value for this property.
        /// </summary>
		public string BelongTo { get; set; }

        /// <summary>
        /// Holds the value for this property.
        /// </summary>
		public string RecordID { get; set; }

        /// <summary>
        /// Holds the value for this property.
        /// </summary>
		public string LogLevel { get; set; }

        /// <summary>
        /// Holds the value for this property.
        /// </summary>
		public Nullable<bool> OutCome { get; set; }

        /// <summary>
        /// Holds the value for this property.
        /// </summary>
		public Nullable<int> Flags { get; set; }

        /// <summary>
        /// Holds the value for this property.
        /// </summary>
		public Nullable<System.DateTime> CreatedOn { get; set; }

        /// <summary>
        /// Holds the value for this property.
        /// </summary>
		public string CreatedBy { get; set; }

        /// <summary>
        /// Holds the value for this property.
        /// </summary>
		public string LastUpdatedBy { get; set; }

        /// <summary>
        /// Holds the value for this property.
        /// </summary>
		public Nullable<int> CurrentPage { get; set; }

        /// <summary>
        /// Holds the value for this property.
        /// </summary>
		public Nullable<int> PageSize { get; set; }

        /// <summary>
        /// Holds the value for this property.
        /// </summary>
		public string SortBy { get; set; }
    }
}
