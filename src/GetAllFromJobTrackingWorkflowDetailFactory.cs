/*
 * Turns one row of a result set into a JobTrackingWorkflowDetail. Construct is called with a
 * reader already positioned on a row. It looks up seven columns by name, copies each value that is
 * not database null into the matching property, and returns the filled object. A null column
 * leaves that property as the new object had it.
 */
using BraveNor.LIMS.DAL.BusinessEntities;
using System.Data;

namespace BraveNor.LIMS.DAL.DataAccess
{
    internal class GetAllFromJobTrackingWorkflowDetailFactory : IDomainObjectFactory<JobTrackingWorkflowDetail>
    {
        public JobTrackingWorkflowDetail Construct(IDataReader reader)
        {
            JobTrackingWorkflowDetail jobTrackingWorkflowDetail = new JobTrackingWorkflowDetail();
            // GetOrdinal needs every named column to be in the result set, even when its value is
            // null; only the value may be missing.
            int ordinal = reader.GetOrdinal("JobTrackingWorkflowDetailID");
            if (!reader.IsDBNull(ordinal))
            {
                // The getter used fixes the expected type: 64-bit for both IDs, and 32-bit for
                // StatusID and Flag.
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
