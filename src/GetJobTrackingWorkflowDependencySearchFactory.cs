/*
 * Builds one JobTrackingWorkflowDependency from the current row of a search result. Construct is
 * handed a reader positioned on a row and looks up nine columns by name. It copies each non-null
 * value into the matching property and leaves null columns at the new object's values. The
 * repository uses it for both the paged search and the many-by-field lookup, so both result sets
 * must carry every one of these columns.
 */
using BraveNor.LIMS.DAL.BusinessEntities;
using System.Data;

namespace BraveNor.LIMS.DAL.DataAccess
{
    internal class GetJobTrackingWorkflowDependencySearchFactory : IDomainObjectFactory<JobTrackingWorkflowDependency>
    {
        public JobTrackingWorkflowDependency Construct(IDataReader reader)
        {
            JobTrackingWorkflowDependency jobTrackingWorkflowDependency = new JobTrackingWorkflowDependency();
            // RCount is looked up first like any other column, so a result set without it makes
            // GetOrdinal fail before any other field is read.
            int ordinal = reader.GetOrdinal("RCount");
            if (!reader.IsDBNull(ordinal))
            {
                jobTrackingWorkflowDependency.RCount = reader.GetInt32(ordinal);
            }
            ordinal = reader.GetOrdinal("JobTrackingWorkflowDependencyID");
            if (!reader.IsDBNull(ordinal))
            {
                // Both IDs are read as 64-bit integers, and StatusID and RCount as 32-bit ones.
                jobTrackingWorkflowDependency.JobTrackingWorkflowDependencyID = reader.GetInt64(ordinal);
            }
            ordinal = reader.GetOrdinal("JobTrackingWorkflowID");
            if (!reader.IsDBNull(ordinal))
            {
                jobTrackingWorkflowDependency.JobTrackingWorkflowID = reader.GetInt64(ordinal);
            }
            ordinal = reader.GetOrdinal("StatusID");
            if (!reader.IsDBNull(ordinal))
            {
                jobTrackingWorkflowDependency.StatusID = reader.GetInt32(ordinal);
            }
            ordinal = reader.GetOrdinal("BelongsTo");
            if (!reader.IsDBNull(ordinal))
            {
                jobTrackingWorkflowDependency.BelongsTo = reader.GetString(ordinal);
            }
            ordinal = reader.GetOrdinal("RecordID");
            if (!reader.IsDBNull(ordinal))
            {
                jobTrackingWorkflowDependency.RecordID = reader.GetString(ordinal);
            }
            ordinal = reader.GetOrdinal("Description");
            if (!reader.IsDBNull(ordinal))
            {
                jobTrackingWorkflowDependency.Description = reader.GetString(ordinal);
            }
            ordinal = reader.GetOrdinal("CreatedBy");
            if (!reader.IsDBNull(ordinal))
            {
                jobTrackingWorkflowDependency.CreatedBy = reader.GetString(ordinal);
            }
            ordinal = reader.GetOrdinal("CreatedOn");
            if (!reader.IsDBNull(ordinal))
            {
                jobTrackingWorkflowDependency.CreatedOn = reader.GetDateTime(ordinal);
            }
            return jobTrackingWorkflowDependency;
        }
    }
}
