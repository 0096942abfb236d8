namespace BraveNor.LIMS.DAL.DataAccess
{
	using System;

	/// <summary>
	/// Holds the criteria of an order search.
	/// </summary>
	internal class GetOrderSearchIdentity
	{
		#region Constructors

		/// <summary>
		/// Initializes a new instance of the <see cref="GetOrderSearchIdentity" /> class.
		/// </summary>
		/// <param name="description">string type. </param>
		/// <param name="vendorID">Nullable int type.</param>
		/// <param name="approvedBy">string type. </param>
		/// <param name="approvedOn">Nullable DateTime type.</param>
		/// <param name="divisionID">Nullable short type.</param>
		/// <param name="status">string type. </param>
		/// <param name="invoiceNumber">string type. </param>
		/// <param name="pONumber">string type. </param>
		/// <param name="orderedBy">string type. </param>
		/// <param name="active">Nullable bool type.</param>
		/// <param name="flags">Nullable int type.</param>
		/// <param name="locationID">Nullable int type.</param>
		/// <param name="currentPage">Page number to be retrieved.</param>
		/// <param name="pageSize">Number of records/page</param>
		/// <param name="sortBy">Name of the column to sort on</param>
		public GetOrderSearchIdentity(string description, int? vendorID, string approvedBy, DateTime? approvedOn, short? divisionID, string status, string invoiceNumber, string pONumber, string orderedBy, bool? active, int? flags, int? locationID, int? currentPage, int? pageSize, string sortBy)
		{
			// No criterion is checked here. Nulls stay null and are passed to GetOrderSearch as
			// parameters with no value.
			Description= description;
			VendorID= vendorID;
			ApprovedBy= approvedBy;
			ApprovedOn= approvedOn;
			DivisionID= divisionID;
			Status= status;
			InvoiceNumber= invoiceNumber;
			PONumber= pONumber;
			OrderedBy= orderedBy;
			Active= active;
			Flags= flags;
			LocationID= locationID;
			// Paging and sorting are passed through unchanged. The range of CurrentPage and
			// PageSize, and which SortBy values are accepted, are left to the stored procedure.
			CurrentPage = currentPage;
			PageSize = pageSize;
			SortBy = sortBy;
		}

		#endregion

		#region Properties

        /// <summary>
        /// Gets or sets Description. 
        /// </summary>
        /// <value>string type.</value>
        public string Description { get; set; }
        
        /// <summary>
        /// Gets or sets VendorID. 
        /// </summary>
        /// <value>Nullable int type.</value>
        public int? VendorID { get; set; }
        
        /// <summary>
        /// Gets or sets ApprovedBy. 
        /// </summary>
        /// <value>string type.</value>
        public string ApprovedBy { get; set; }
        
        /// <summary>
        /// Gets or sets ApprovedOn. 
        /// </summary>
        /// <value>Nullable DateTime type.</value>
        public DateTime? ApprovedOn { get; set; }
        
        /// <summary>
        /// Gets or sets DivisionID. 
        /// </summary>
        /// <value>Nullable short type.</value>
        public short? DivisionID { get; set; }
        
        /// <summary>
        /// Gets or sets Status. 
        /// </summary>
        /// <value>string type.</value>
        public string Status { get; set; }
        
        /// <summary>
        /// Gets or sets InvoiceNumber. 
        /// </summary>
        /// <value>string type.</value>
        public string InvoiceNumber { get; set; }
        
        /// <summary>
        /// Gets or sets PONumber. 
        /// </summary>
        /// <value>string type.</value>
        public string PONumber { get; set; }
        
        /// <summary>
        /// Gets or sets OrderedBy. 
        /// </summary>
        /// <value>string type.</value>
        public string OrderedBy { get; set; }
        
        /// <summary>
        /// Gets or sets Active. 
        /// </summary>
        /// <value>Nullable bool type.</value>
        public bool? Active { get; set; }
        
        /// <summary>
        /// Gets or sets Flags. 
        /// </summary>
        /// <value>Nullable int type.</value>
        public int? Flags { get; set; }
        
        /// <summary>
        /// Gets or sets LocationID. 
        /// </summary>
        /// <value>Nullable int type.</value>
        public int? LocationID { get; set; }
        
		/// <summary>
		/// Gets or sets CurrentPage. 
		/// </summary>
		/// <value>Nullable int type.</value>
		public int? CurrentPage { get; set; }
        
		/// <summary>
		/// Gets or sets PageSize. 
		/// </summary>
		/// <value>Nullable int type.</value>
		public int? PageSize { get; set; }
        
		/// <summary>
		/// Gets or sets SortBy. 
		/// </summary>
		/// <value>string type.</value>
		public string SortBy { get; set; }
        #endregion
    }
}
