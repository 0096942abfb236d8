/*
 * Carries the filter, paging and sort inputs for the InvoiceCalConfigDetail search as nullable
 * values. GetInvoiceCalConfigDetailSearchSelectionFactory copies each property into the stored
 * procedure parameter with the same name in camel case. Any property can be left null; the factory
 * then passes null for that parameter.
 */
namespace BraveNor.LIMS.DAL.DataAccess
{
    internal class GetInvoiceCalConfigDetailSearchIdentity
    {
		#region Construction

        /// <summary>
        /// Arguments are stored exactly as given with no range checks, so a zero or negative page
        /// or page size reaches the command unchanged.
        /// </summary>
        public GetInvoiceCalConfigDetailSearchIdentity(int? invoiceCalConfigDetailID,
                                                       int? invoiceCalConfigID,
                                                       string invoiceCalConfigDetailName,
                                                       int? flags,
                                                       int? flagsOperator,
                                                       int? currentPage,
                                                       int? pageSize,
                                                       string sortBy)
		{
			this.InvoiceCalConfigDetailID = invoiceCalConfigDetailID;

			this.InvoiceCalConfigID = invoiceCalConfigID;

			this.InvoiceCalConfigDetailName = invoiceCalConfigDetailName;

			this.Flags = flags;

			this.FlagsOperator = flagsOperator;

			this.CurrentPage = currentPage;

			this.PageSize = pageSize;

			this.SortBy = sortBy;
		}

		#endregion		
		#region Properties

		public int? InvoiceCalConfigDetailID
		{
			get;
			set;
		}

		public int? InvoiceCalConfigID
		{
			get;
			set;
		}

		public string InvoiceCalConfigDetailName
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
		/// This code never interprets FlagsOperator; it is only forwarded as the flagsOperator
		/// parameter.
		/// </summary>
		public int? FlagsOperator
		{
			get;
			set;
		}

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
