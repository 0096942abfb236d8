/*
 * Builds a JobTrackingWorkflowDependency from each row returned when a batch of dependency items
 * is sent as XML. Construct reads the eight dependency columns plus ActionRequired by name. It
 * copies each non-null value into the matching property and leaves null columns at the new
 * object's values. Unlike the search row factory, it reads ActionRequired in place of RCount.
 */
using BraveNor.LIMS.DAL.BusinessEntities;
using System.Data;

namespace BraveNor.LIMS.DAL.DataAccess
{
    internal class ProcessManyJobTrackingWorkflowDependencyXMLFactory : IDomainObjectFactory<JobTrackingWorkflowDependency>
    {
        public JobTrackingWorkflowDependency Construct(IDataReader reader)
        {
            JobTrackingWorkflowDependency jobTrackingWorkflowDependency = new JobTrackingWorkflowDependency();
            // Each column name must exist in the result set because GetOrdinal runs before the
            // null test; only the value may be database null.
            int ordinal = reader.GetOrdinal("JobTrackingWorkflowDependencyID");
            if (!reader.IsDBNull(ordinal))
            {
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
            // ActionRequired is the one column that the search row factory does not read, and it
            // is read here as a string.
            ordinal = reader.GetOrdinal("ActionRequired");
            if (!reader.IsDBNull(ordinal))
            {
                jobTrackingWorkflowDependency.ActionRequired = reader.GetString(ordinal);
            }
            return jobTrackingWorkflowDependency;
        }
    }
}
