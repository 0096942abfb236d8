/*
 * Carries the seventeen search arguments as one object, because ISelectionFactory's
 * ConstructSelectCommand and the repository's Find take a single identity value. The repository
 * fills it from its own method arguments in the same order.
 * GetInventoryActivitySearchSelectionFactory then reads each property into a stored-procedure
 * parameter. Nullable value types and strings let any criterion be left null, and the class does
 * no validation or defaulting of its own.
 */
using System;
using BraveNor.LIMS.DAL.BusinessEntities;

namespace BraveNor.LIMS.DAL.DataAccess
{
    /// <summary>
    /// A simple identity class to allow multiple paramters
    /// </summary>
    internal class GetInventoryActivitySearchIdentity
    {
        #region Constructors

        /// <summary>
        /// Values are copied straight to properties with no checks, so a null CurrentPage or
        /// PageSize reaches the procedure as given. The repository passes arguments positionally,
        /// so their order must match this signature.
        /// </summary>
        public GetInventoryActivitySearchIdentity(int? inventoryID, System.DateTime? transactionON, string transactionBy, string type, decimal? quantity, decimal? cost, string comment, string pONumber, System.DateTime? receivedOn, string receivedBy, string invoiceNumber, int? orderID, bool? active, int? flags, int? currentPage, int? pageSize, string sortBy)
        {
            this.InventoryID = inventoryID;
            this.TransactionON = transactionON;
            this.TransactionBy = transactionBy;
            this.Type = type;
            this.Quantity = quantity;
            this.Cost = cost;
            this.Comment = comment;
            this.PONumber = pONumber;
            this.ReceivedOn = receivedOn;
            this.ReceivedBy = receivedBy;
            this.InvoiceNumber = invoiceNumber;
            this.OrderID = orderID;
            this.Active = active;
            this.Flags = flags;
            this.CurrentPage = currentPage;
            this.PageSize = pageSize;
            this.SortBy = sortBy;
        }
        #endregion

        #region Public Properties
        public int? InventoryID
        {
            get;
            set;
        }

        public System.DateTime? TransactionON
        {
            get;
            set;
        }

        public string TransactionBy
        {
            get;
            set;
        }

        public string Type
        {
            get;
            set;
        }

        public decimal? Quantity
        {
            get;
            set;
        }

        public decimal? Cost
        {
            get;
            set;
        }

        public string Comment
        {
            get;
            set;
        }

        public string PONumber
        {
            get;
            set;
        }

        public System.DateTime? ReceivedOn
        {
            get;
            set;
        }

        public string ReceivedBy
        {
            get;
            set;
        }

        public string InvoiceNumber
        {
            get;
            set;
        }

        public int? OrderID
        {
            get;
            set;
        }

        public bool? Active
        {
            get;
            set;
        }

        public int? Flags
        {
            get;
            set;
        }

        /// <summary>
        /// Paging and sorting values travel with the filters even though they are not entity
        /// properties. The selection factory sends them as currentPage, pageSize and sortBy.
        /// </summary>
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
        #endregion
    }
}
