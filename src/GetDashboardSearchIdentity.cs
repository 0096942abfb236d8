/*
 * Carries dashboard search criteria, along with paging and sort settings, as one object. The
 * constructor copies each argument into the matching property, and every property can still be set
 * publicly afterwards.
 */
using System;

namespace BraveNor.LIMS.DAL.DataAccess
{
    internal class GetDashboardSearchIdentity
    {
        /// <summary>
        /// Arguments map one-to-one, in order, onto the properties below. No value is checked, so
        /// nulls, empty names or non-positive page values are stored unchanged.
        /// </summary>
        public GetDashboardSearchIdentity(int? dashboardID,
            string dashboardName,
            int? flags,
            bool? active,
            string createdBy,
            DateTime? createdOn,
            string lastUpdatedBy,
            DateTime? lastUpdatedOn,
            int? currentPage,
            int? pageSize,
            string sortBy)
        {
            this.DashboardID = dashboardID;
            this.DashboardName = dashboardName;
            this.Flags = flags;
            this.Active = active;
            this.CreatedBy = createdBy;
            this.CreatedOn = createdOn;
            this.LastUpdatedBy = lastUpdatedBy;
            this.LastUpdatedOn = lastUpdatedOn;
            this.CurrentPage = currentPage;
            this.PageSize = pageSize;
            this.SortBy = sortBy;
        }

        public int? DashboardID { get; set; }
        public string DashboardName { get; set; }
        public int? Flags { get; set; }
        public bool? Active { get; set; }
        public string CreatedBy { get; set; }
        public DateTime? CreatedOn { get; set; }
        public string LastUpdatedBy { get; set; }
        public DateTime? LastUpdatedOn { get; set; }
        /// <summary>
        /// CurrentPage and PageSize are nullable, so either can be left unset with null.
        /// </summary>
        public int? CurrentPage { get; set; }
        public int? PageSize { get; set; }
        public string SortBy { get; set; }
    }
}
