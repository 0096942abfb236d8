/*
 * Fills a JobTrackingWorkflowDetail from the row returned for a single detail ID, as the
 * reader-side partner of
 * GetJobTrackingWorkflowDetailByJobTrackingWorkflowDetailIDSelectionFactory. Construct looks up
 * seven columns by name and assigns each one that is not database null. A missing column fails the
 * lookup, while a null value is simply skipped.
 */
using BraveNor.LIMS.DAL.BusinessEntities;
using System.Data;

namespace BraveNor.LIMS.DAL.DataAccess
{
    internal sealed class GetJobTrackingWorkflowDetailByJobTrackingWorkflowDetailIDFactory : IDomainObjectFactory<JobTrackingWorkflowDetail>
    {
        public JobTrackingWorkflowDetail Construct(IDataReader reader)
        {
            JobTrackingWorkflowDetail jobTrackingWorkflowDetail = new JobTrackingWorkflowDetail();
            // Columns are read in a fixed order but looked up by name, so the procedure may return
            // them in any order.
            int ordinal = reader.GetOrdinal("JobTrackingWorkflowDetailID");
            if (!reader.IsDBNull(ordinal))
            {
                jobTrackingWorkflowDetail.JobTrackingWorkflowDetailID = reader.GetInt64(ordinal);
            }
            ordinal = reader.GetOrdinal("JobTrackingWorkflowID");
            if (!reader.IsDBNull(ordinal))
            {
                jobTrackingWorkflowDetail.JobTrackingWorkflowID = reader.GetInt64(ordinal);
            }
            ordinal = reader.GetOrdinal("StatusID");
            if (!reader.IsDBNull(ordinal))
            {
                jobTrackingWorkflowDetail.StatusID = reader.GetInt32(ordinal);
            }
            ordinal = reader.GetOrdinal("UpdatedBy");
            if (!reader.IsDBNull(ordinal))
            {
                jobTrackingWorkflowDetail.UpdatedBy = reader.GetString(ordinal);
            }
            ordinal = reader.GetOrdinal("UpdatedOn");
            if (!reader.IsDBNull(ordinal))
            {
                // UpdatedOn is read with GetDateTime; a null date leaves the property as the
                // constructor set it.
                jobTrackingWorkflowDetail.UpdatedOn = reader.GetDateTime(ordinal);
            }
            ordinal = reader.GetOrdinal("IsValid");
            if (!reader.IsDBNull(ordinal))
            {
                jobTrackingWorkflowDetail.IsValid = reader.GetBoolean(ordinal);
            }
            ordinal = reader.GetOrdinal("Flag");
            if (!reader.IsDBNull(ordinal))
            {
                jobTrackingWorkflowDetail.Flag = reader.GetInt32(ordinal);
            }
            return jobTrackingWorkflowDetail;
        }
    }
}
