using System.Diagnostics.CodeAnalysis;
using BraveNor.LIMS.DAL.BusinessEntities;

namespace BraveNor.LIMS.DAL.DataAccess
{
	/// <summary>
	/// Carries the printer search filters plus paging and sorting. Every member is nullable or a
	/// reference type, so any of them may be absent.
	/// </summary>
	[ExcludeFromCodeCoverage]
	internal class GetPrinterSearchIdentity
	{
		/// <summary>
		/// Initializes a new instance of the <see cref="GetPrinterSearchIdentity" /> class.
		/// </summary>
		/// <param name="printerID">The printer i d.</param>
		/// <param name="locationID">The location i d.</param>
		/// <param name="printerTypeID">The printer type i d.</param>
		/// <param name="reportTemplateID">The report template i d.</param>
		/// <param name="printerName">The printer name.</param>
		/// <param name="iPAddress">The i p address.</param>
		/// <param name="description">The description.</param>
		/// <param name="active">The active.</param>
		/// <param name="printerTypeName">The printer type name.</param>
		/// <param name="userName">The user name.</param>
		/// <param name="currentPage">The current page.</param>
		/// <param name="pageSize">Size of the page.</param>
		/// <param name="sortBy">The sort by.</param>
		public GetPrinterSearchIdentity(int? printerID, int? locationID, int? printerTypeID, int? reportTemplateID, string printerName, string iPAddress, string description, bool? active, string printerTypeName, string userName, int? currentPage, int? pageSize, string sortBy)
		{						
			// The constructor parameters take description before active, but they are assigned in
			// a different order; use named arguments when several strings sit side by side.
			this.PrinterID = printerID;
			this.LocationID = locationID;
			this.PrinterTypeID = printerTypeID;
			this.ReportTemplateID = reportTemplateID;
			this.PrinterName = printerName;
			// All three string filters are stored as given, with no trimming and no null-to-empty
			// conversion.
			this.IPAddress = iPAddress;
			this.Active = active;
			this.Description = description;
			this.PrinterTypeName = printerTypeName;
			// UserName is stored alongside the filters; nothing in this type uses it for matching.
			this.UserName = userName;		
			// CurrentPage and PageSize are not range-checked here, so zero, negative or null
			// values reach whatever consumes them.
			this.CurrentPage = currentPage;
			this.PageSize = pageSize;
			// SortBy is kept as a raw string with no validation at this layer.
			this.SortBy = sortBy;
		}
		
		/// <summary>
		/// Gets or sets the printer id.
		/// </summary>
		/// <value>The printer i d.</value>
		public int? PrinterID { get; set; }
		
		/// <summary>
		/// Gets or sets the location id.
		/// </summary>
		/// <value>The location i d.</value>
		public int? LocationID { get; set; }
		
		/// <summary>
		/// Gets or sets the printer type id.
		/// </summary>
		/// <value>The printer type i d.</value>
		public int? PrinterTypeID { get; set; }
		
		/// <summary>
		/// Gets or sets the report template id.
		/// </summary>
		/// <value>The report template i d.</value>
		public int? ReportTemplateID { get; set; }
		
		/// <summary>
		/// Gets or sets the name of the printer.
		/// </summary>
		/// <value>The printer name.</value>
		public string PrinterName { get; set; }
		
		/// <summary>
		/// Gets or sets the IP address.
		/// </summary>
		/// <value>The i p address.</value>
		public string IPAddress { get; set; }
		
		/// <summary>
		/// Gets or sets the description.
		/// </summary>
		/// <value>The description.</value>
		public string Description { get; set; }
		
		/// <summary>
		/// Gets or sets the name of the printer type.
		/// </summary>
		/// <value>The printer type name.</value>
		public string PrinterTypeName { get; set; }
		
		/// <summary>
		/// Gets or sets the name of the user.
		/// </summary>
		/// <value>The user name.</value>
		public string UserName { get; set; }
		
		/// <summary>
		/// Gets or sets the active.
		/// </summary>
		/// <value>The active.</value>
		public bool? Active { get; set; }

		/// <summary>
		/// Gets or sets the page number requested.
		/// </summary>
		public int? CurrentPage { get; set; }

		/// <summary>
		/// Gets or sets the size of the page.
		/// </summary>
		public int? PageSize { get; set; }

		/// <summary>
		/// Gets or sets the sort by clause.
		/// </summary>
		public string SortBy { get; set; }
	}
}
