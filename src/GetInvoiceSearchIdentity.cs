/*
 * Holds the criteria, paging and sort values for an invoice search call. The constructor copies
 * each argument into the property of the same name and does no checks. Value criteria are
 * nullable, so a null means that value was not supplied.
 */
using System;

/// <summary>
/// The structure of the obj to call sp
/// </summary>
namespace BraveNor.LIMS.DAL.DataAccess
{
	internal class GetInvoiceSearchIdentity
	{
		/// <summary>
		/// Arguments are positional. invoiceNumber (long?) comes before invoiceConfigID (int?), so
		/// callers must follow this parameter order and not the order of the properties.
		/// </summary>
		public GetInvoiceSearchIdentity(int? invoiceID, int? locationID, DateTime? invoiceDate, long? invoiceNumber, int? invoiceConfigID, int? clientID, decimal? totalAmount, int? invoiceStatus, string currencyType, int? mergeStatus, string invoiceType, long? mergeInvoiceNumber, DateTime? storageCutOffDate, DateTime? mergeDate, bool? active, long? parentJobID, int? currentPage, int? pageSize, string sortBy, DateTime? invoiceDueDate)
		{
			this.InvoiceID = invoiceID;
			this.LocationID = locationID;
			this.InvoiceDate = invoiceDate;
			this.InvoiceConfigID = invoiceConfigID;
			this.InvoiceNumber = invoiceNumber;
			this.ClientID = clientID;
			this.TotalAmount = totalAmount;
			this.InvoiceStatus = invoiceStatus;
			this.CurrencyType = currencyType;
			this.MergeStatus = mergeStatus;
			this.InvoiceType = invoiceType;
			this.MergeInvoiceNumber = mergeInvoiceNumber;
			this.StorageCutOffDate = storageCutOffDate;
			this.MergeDate = mergeDate;
			this.Active = active;
			this.ParentJobID = parentJobID;
			this.CurrentPage = currentPage;
			this.PageSize = pageSize;
			this.SortBy = sortBy;
			this.InvoiceDueDate = invoiceDueDate;
		}

		public int? InvoiceID { get; set; }
		public int? LocationID { get; set; }
		public DateTime? InvoiceDate { get; set; }
		public long? InvoiceNumber { get; set; }
		public int? InvoiceConfigID { get; set; }
		public int? ClientID { get; set; }
		public decimal? TotalAmount { get; set; }
		public int? InvoiceStatus { get; set; }
		public string CurrencyType { get; set; }
		public int? MergeStatus { get; set; }
		public string InvoiceType { get; set; }
		public long? MergeInvoiceNumber { get; set; }
		public DateTime? StorageCutOffDate { get; set; }
		public DateTime? MergeDate { get; set; }
		public bool? Active { get; set; }
		public long? ParentJobID { get; set; }
		/// <summary>
		/// CurrentPage and PageSize are stored as passed. Zero, negative or null values reach the
		/// consumer unchanged.
		/// </summary>
		public int? CurrentPage { get; set; }
		public int? PageSize { get; set; }
		/// <summary>
		/// SortBy is stored as given with no check, and null is allowed.
		/// </summary>
		public string SortBy { get; set; }
		public DateTime? InvoiceDueDate { get; set; }
	}
}
