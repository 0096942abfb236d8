/*
 * Carries the filter, paging and sort values of a dashboard access search as one object. This lets
 * them travel as the single selection argument to the search selection factory, which copies each
 * property into a procedure parameter.
 */
using System;

namespace BraveNor.LIMS.DAL.DataAccess
{
    internal class GetDashboardAccessSearchIdentity
    {
        /// <summary>
        /// Each argument is stored unchanged in the property of the same name, and nulls stay null.
        /// </summary>
        public GetDashboardAccessSearchIdentity(int? dashboardAccessID, int? dashboardID, string belongsTo, string belongsToColumn, string belongsToID, string belongsToKey, string belongsToKeyColumn, string belongsToKeyID, int? priority, bool? active, string createdBy, DateTime? createdOn, string lastUpdatedBy, DateTime? lastUpdatedOn, int? currentPage, int? pageSize, string sortBy)
		{
			DashboardAccessID = dashboardAccessID;
			DashboardID = dashboardID;
			BelongsTo = belongsTo;
			BelongsToColumn = belongsToColumn;
			BelongsToID = belongsToID;
			BelongsToKey = belongsToKey;
			BelongsToKeyColumn = belongsToKeyColumn;
			BelongsToKeyID = belongsToKeyID;
			Priority = priority;
			Active = active;
			CreatedBy = createdBy;
			CreatedOn = createdOn;
			LastUpdatedBy = lastUpdatedBy;
			LastUpdatedOn = lastUpdatedOn;
			CurrentPage = currentPage;
			PageSize = pageSize;
			SortBy = sortBy;
        }
		public int? DashboardAccessID { get; set; }

		public int? DashboardID { get; set; }

		public string BelongsTo { get; set; }

		public string BelongsToColumn { get; set; }

		public string BelongsToID { get; set; }

		public string BelongsToKey { get; set; }

		public string BelongsToKeyColumn { get; set; }

		public string BelongsToKeyID { get; set; }

		public int? Priority { get; set; }

		public bool? Active { get; set; }

		public string CreatedBy { get; set; }

		public DateTime? CreatedOn { get; set; }

		public string LastUpdatedBy { get; set; }

		public DateTime? LastUpdatedOn { get; set; }
		
		/// <summary>
		/// CurrentPage, PageSize and SortBy are passed through as given; no default page or size is
		/// applied here.
		/// </summary>
		public int? CurrentPage { get; set; }

		public int? PageSize { get; set; }

		public string SortBy { get; set; }
    }
}
