/*
 * Carries every filter, paging and sorting value of an audit search as one object, so the
 * single-argument selection factory can turn them into GetAuditSearch parameters. The constructor
 * only copies its arguments into settable properties without any checks, so any of them may be
 * null.
 */
namespace BraveNor.LIMS.DAL.DataAccess
{
    internal class GetAuditSearchIdentity
    {
        /// <summary>
        /// The argument order here (auditTypeName, auditDetailID, description) differs from the
        /// order in which the selection factory adds its parameters, so named arguments avoid
        /// mixing up the two similar ID and text pairs.
        /// </summary>
        public GetAuditSearchIdentity(int? auditTypeID, string auditTypeName, long? auditDetailID, string description, long? jobID, int? locationID, string auditDescription, int? currentPage, int? pageSize, string sortBy, string belongsTo)
        {
            AuditTypeID = auditTypeID;
            AuditTypeName = auditTypeName;
            AuditDetailID = auditDetailID;
            Description = description;
            JobID = jobID;
            LocationID = locationID;
            AuditDescription = auditDescription;
            CurrentPage = currentPage;
            PageSize = pageSize;
            SortBy = sortBy;
            BelongsTo = belongsTo;
        }
        public int? AuditTypeID { get; set; }
        public string AuditTypeName { get; set; }
        public long? AuditDetailID { get; set; }
        public string Description { get; set; }
        public long? JobID { get; set; }
        public int? LocationID { get; set; }
        public string AuditDescription { get; set; }
        public int? CurrentPage { get; set; }
        public int? PageSize { get; set; }
        public string SortBy { get; set; }
        public string BelongsTo { get; set; }
    }
}
