/*
 * Holds the filter, paging and sort values for a preformed-header detail search. The constructor
 * copies its fourteen arguments into the properties in order.
 * GetPreFormedHeaderDetailSearchSelectionFactory sends each property to
 * GetPreFormedHeaderDetailSearch, including the three paging and sort values at the end.
 */
using System;

namespace BraveNor.LIMS.DAL.DataAccess
{
	internal class GetPreFormedHeaderDetailSearchIdentity
	{
        #region Constructors

        /// <summary>
        /// The argument order matters: there are several adjacent Int32? and String parameters, so
        /// swapping two of them still compiles but sends values to the wrong filters.
        /// </summary>
        public GetPreFormedHeaderDetailSearchIdentity(Int32? preFormedHeaderDetailID, Int32? preFormedHeaderID, String belongsTo, Int32? recordID, String digestCode, Int32? preFormedHeaderDetailTypeID, DateTime? lastUpdatedOn, String lastUpdatedBy, String product, Int32? invoiceGroupID, String standardRevNo, Int32? currentPage, Int32? pageSize, String sortBy)
        {
            this.PreFormedHeaderDetailID = preFormedHeaderDetailID;
            this.PreFormedHeaderID = preFormedHeaderID;
            this.BelongsTo = belongsTo;
            this.RecordID = recordID;
            this.DigestCode = digestCode;
            this.PreFormedHeaderDetailTypeID = preFormedHeaderDetailTypeID;
            this.LastUpdatedOn = lastUpdatedOn;
            this.LastUpdatedBy = lastUpdatedBy;
            this.Product = product;
            this.InvoiceGroupID = invoiceGroupID;
            this.StandardRevNo = standardRevNo;
            this.CurrentPage = currentPage;
            this.PageSize = pageSize;
            this.SortBy = sortBy;
        }

        #endregion

        public Int32? PreFormedHeaderDetailID { get; set; }

        public Int32? PreFormedHeaderID { get; set; }

        public String BelongsTo { get; set; }

        public Int32? RecordID { get; set; }

        public String DigestCode { get; set; }

        public Int32? PreFormedHeaderDetailTypeID { get; set; }

        public DateTime? LastUpdatedOn { get; set; }

        public String LastUpdatedBy { get; set; }

        public String Product { get; set; }

        public Int32? InvoiceGroupID { get; set; }

        public String StandardRevNo { get; set; }

        /// <summary>
        /// CurrentPage and PageSize are passed straight through to the procedure and are not
        /// checked here. They may be null, zero or negative.
        /// </summary>
        public Int32? CurrentPage { get; set; }

        public Int32? PageSize { get; set; }

        /// <summary>
        /// SortBy is forwarded unchanged as a String parameter.
        /// </summary>
        public String SortBy { get; set; }

	}
}
