/*
 * Carries the five AuditType search criteria from AuditTypeRepository.GetAuditTypeSearch to
 * GetAuditTypeSearchSelectionFactory, which adds each property as a parameter. Any of them may be
 * null.
 */
using System;
namespace BraveNor.LIMS.DAL.DataAccess
{
    /// <summary>
    /// This GetAuditTypeSearchIdentity class is used to represent the search criteria for Audit Type.
    /// </summary>
    internal class GetAuditTypeSearchIdentity
    {
        /// <summary>
        /// Stores each argument as given, with no checks.
        /// </summary>
        public GetAuditTypeSearchIdentity(int? locationID, string auditTypeName, int? currentPage, int? pageSize, string sortBy)
        {
            this.LocationID = locationID;
            this.AuditTypeName = auditTypeName;
            this.CurrentPage = currentPage;
            this.PageSize = pageSize;
            this.SortBy = sortBy;
        }

        public int? LocationID { get; set; }

        public string AuditTypeName { get; set; }

        public int? CurrentPage { get; set; }

        public int? PageSize { get; set; }

        public string SortBy { get; set; }
    }
}
