/*
 * Holds the filter, paging and sort values for a report template search.
 * ReportTemplateRepository.GetReportTemplateSearch builds it, and
 * GetReportTemplateSearchSelectionFactory reads it, adding each property as a parameter of the
 * GetReportTemplateSearch stored procedure.
 */
namespace BraveNor.LIMS.DAL.DataAccess
{
	internal class GetReportTemplateSearchIdentity
	{
		#region Constructors
		public GetReportTemplateSearchIdentity(bool? active, int? locationID, int? reportFlags, int? reportFlagsOperator,
			string description, int? currentPage, int? pageSize, string sortBy)
		{
			this.Active = active;
			this.LocationID = locationID;
			this.ReportFlags = reportFlags;
			this.ReportFlagsOperator = reportFlagsOperator;
			this.Description = description;
			this.CurrentPage = currentPage;
			this.PageSize = pageSize;
			this.SortBy = sortBy;
		}
		#endregion

		#region Properties
		public bool? Active { get; set; }
		public int? LocationID { get; set; }
		/// <summary>
		/// Passed to the procedure as reportTemplateFlags, and ReportFlagsOperator as
		/// reportTemplateFlagsOperator.
		/// </summary>
		public int? ReportFlags { get; set; }
		public int? ReportFlagsOperator { get; set; }
		public string Description { get; set; }
		public int? CurrentPage { get; set; }
		public int? PageSize { get; set; }
		public string SortBy { get; set; }
		#endregion
	}
}
