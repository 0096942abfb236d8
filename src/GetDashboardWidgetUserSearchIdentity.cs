/*
 * Packs the filter, paging and sort values of a dashboard widget user search into one object. The
 * repository passes it to Find as the single selection argument.
 */
using System;

namespace BraveNor.LIMS.DAL.DataAccess
{
    internal class GetDashboardWidgetUserSearchIdentity
    {
        /// <summary>
        /// Stores each argument unchanged in the matching property; nulls stay null, and no
        /// validation or defaulting happens here.
        /// </summary>
        public GetDashboardWidgetUserSearchIdentity(long? dashboardWidgetUserID, int? dashboardID, int? widgetID, int? sequence, int? flags, bool? active, string userName, string createdBy, DateTime? createdOn, string lastUpdatedBy, DateTime? lastUpdatedOn, int? currentPage, int? pageSize, string sortBy)
		{
			DashboardWidgetUserID = dashboardWidgetUserID;
			DashboardID = dashboardID;
			WidgetID = widgetID;
			Sequence = sequence;
			Flags = flags;
			Active = active;
			UserName = userName;
			CreatedBy = createdBy;
			CreatedOn = createdOn;
			LastUpdatedBy = lastUpdatedBy;
			LastUpdatedOn = lastUpdatedOn;
			CurrentPage = currentPage;
			PageSize = pageSize;
			SortBy = sortBy;
        }
		/// <summary>
		/// This member is a long, and the selection factory sends it typed as Int64.
		/// </summary>
		public long? DashboardWidgetUserID { get; set; }

		public int? DashboardID { get; set; }

		public int? WidgetID { get; set; }

		public int? Sequence { get; set; }

		public int? Flags { get; set; }

		public bool? Active { get; set; }

		public string UserName { get; set; }

		public string CreatedBy { get; set; }

		public DateTime? CreatedOn { get; set; }

		public string LastUpdatedBy { get; set; }

		public DateTime? LastUpdatedOn { get; set; }
		
		/// <summary>
		/// The paging and sort values travel with the filters and reach the search procedure
		/// unchanged.
		/// </summary>
		public int? CurrentPage { get; set; }

		public int? PageSize { get; set; }

		public string SortBy { get; set; }
    }
}
