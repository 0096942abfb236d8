/*
 * Carries the nine search inputs as one object, because ConstructSelectCommand accepts a single
 * identity argument. The constructor copies each argument into its property without checks, so
 * nulls pass through to the command unchanged, and the properties stay settable afterwards.
 */
using System;
namespace BraveNor.LIMS.DAL.DataAccess { 
    internal class GetInvoiceCalConfigDetailCriteriaSearchIdentity {
        /// <summary>
        /// Five arguments are int? and four are strings, so swapping two of the same type still
        /// compiles but fills the wrong property.
        /// </summary>
        public GetInvoiceCalConfigDetailCriteriaSearchIdentity(int? invoiceCalConfigDetailCriteriaID, int? invoiceCalConfigDetailID, String tableName, String fieldName, String whereClause, int? locationID, int? currentPage, int? pageSize, String sortBy) {
            this.InvoiceCalConfigDetailCriteriaID = invoiceCalConfigDetailCriteriaID;
            this.InvoiceCalConfigDetailID = invoiceCalConfigDetailID;
            this.TableName = tableName;
            this.FieldName = fieldName;
            this.WhereClause = whereClause;
            this.LocationID = locationID;
            this.CurrentPage = currentPage;
            this.PageSize = pageSize;
            this.SortBy = sortBy;
        }
        public int? InvoiceCalConfigDetailCriteriaID { get; set; }
        public int? InvoiceCalConfigDetailID { get; set; }
        public String TableName { get; set; }
        public String FieldName { get; set; }
        public String WhereClause { get; set; }
        public int? LocationID { get; set; }
        public int? CurrentPage { get; set; }
        public int? PageSize { get; set; }
        public String SortBy { get; set; }
    }
}
