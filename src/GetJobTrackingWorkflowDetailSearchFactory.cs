/*
 * Reads one row of a job tracking workflow detail search result into a new
 * JobTrackingWorkflowDetail, copying eight columns by name. Besides the detail's own fields it
 * also reads RCount, so the search procedure's result set must include that column on every row or
 * GetOrdinal throws.
 */
using System.Data;
using BraveNor.LIMS.DAL.BusinessEntities;

namespace BraveNor.LIMS.DAL.DataAccess
{
    internal class GetJobTrackingWorkflowDetailSearchFactory : IDomainObjectFactory<JobTrackingWorkflowDetail>
    {
        #region IDomainObjectFactory<JobTrackingWorkflowDetail> Members

        public JobTrackingWorkflowDetail Construct(System.Data.IDataReader reader)
        {
            JobTrackingWorkflowDetail jobTrackingWorkflowDetail = new JobTrackingWorkflowDetail();

            // NULL columns are skipped, which leaves each such property as the
            // JobTrackingWorkflowDetail constructor set it.
            int rCountOrdinal = reader.GetOrdinal("RCount");
            if (!reader.IsDBNull(rCountOrdinal))
                jobTrackingWorkflowDetail.RCount = reader.GetInt32(rCountOrdinal);
            // The detail ID and its parent workflow ID are both read as 64-bit integers, while
            // StatusID and Flag are 32-bit.
            int JobTrackingWorkflowDetailIDOrdinal = reader.GetOrdinal("JobTrackingWorkflowDetailID");
            if (!reader.IsDBNull(JobTrackingWorkflowDetailIDOrdinal))
                jobTrackingWorkflowDetail.JobTrackingWorkflowDetailID = reader.GetInt64(JobTrackingWorkflowDetailIDOrdinal);
            int JobTrackingWorkflowIDOrdinal = reader.GetOrdinal("JobTrackingWorkflowID");
            if (!reader.IsDBNull(JobTrackingWorkflowIDOrdinal))
                jobTrackingWorkflowDetail.JobTrackingWorkflowID = reader.GetInt64(JobTrackingWorkflowIDOrdinal);
            int StatusIDOrdinal = reader.GetOrdinal("StatusID");
            if (!reader.IsDBNull(StatusIDOrdinal))
                jobTrackingWorkflowDetail.StatusID = reader.GetInt32(StatusIDOrdinal);
            int UpdatedByOrdinal = reader.GetOrdinal("UpdatedBy");
            if (!reader.IsDBNull(UpdatedByOrdinal))
                jobTrackingWorkflowDetail.UpdatedBy = reader.GetString(UpdatedByOrdinal);
            // UpdatedOn is read with GetDateTime, so the column must hold a date-time value, and
            // that value is assigned as it is.
            int UpdatedOnOrdinal = reader.GetOrdinal("UpdatedOn");
            if (!reader.IsDBNull(UpdatedOnOrdinal))
                jobTrackingWorkflowDetail.UpdatedOn = reader.GetDateTime(UpdatedOnOrdinal);
            int IsValidOrdinal = reader.GetOrdinal("IsValid");
            if (!reader.IsDBNull(IsValidOrdinal))
                jobTrackingWorkflowDetail.IsValid = reader.GetBoolean(IsValidOrdinal);
            // The column here is named Flag, in the singular, unlike the Flags column that the
            // workflow factories read.
            int FlagOrdinal = reader.GetOrdinal("Flag");
            if (!reader.IsDBNull(FlagOrdinal))
                jobTrackingWorkflowDetail.Flag = reader.GetInt32(FlagOrdinal);

            return jobTrackingWorkflowDetail;
        }

        #endregion
    }
}
