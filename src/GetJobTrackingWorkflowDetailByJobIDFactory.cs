/*
 * Maps one row of a job tracking workflow detail result into a JobTrackingWorkflowDetail, reading
 * the same seven columns in the same way as the other detail row factories. Construct expects a
 * reader already on a row, copies each non-null column into its property and returns the object.
 * Null columns leave the property as the constructor set it.
 */
using BraveNor.LIMS.DAL.BusinessEntities;
using System.Data;

namespace BraveNor.LIMS.DAL.DataAccess
{
    public class GetJobTrackingWorkflowDetailByJobIDFactory : IDomainObjectFactory<JobTrackingWorkflowDetail>
    {
        public JobTrackingWorkflowDetail Construct(IDataReader reader)
        {
            JobTrackingWorkflowDetail jobTrackingWorkflowDetail = new JobTrackingWorkflowDetail();
            // All seven column names must be present in the result set, since GetOrdinal is called
            // before the null check.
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
                jobTrackingWorkflowDetail.UpdatedOn = reader.GetDateTime(ordinal);
            }
            ordinal = reader.GetOrdinal("IsValid");
            if (!reader.IsDBNull(ordinal))
            {
                // IsValid is read with GetBoolean, so the column must come back as a bit value.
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
