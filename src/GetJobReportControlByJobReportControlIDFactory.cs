/*
 * Reads one JobReportControl from the current reader row, taking ClientContactID, Flags, jobID and
 * JobReportControlID by column name and skipping any that are NULL. The mapping is identical to
 * the by-job factory, so both need the same edit if the columns change.
 */
using System;
using System.Data;
using System.Resources;
using BraveNor.LIMS.DAL.BusinessEntities;

namespace BraveNor.LIMS.DAL.DataAccess
{
    
    
    internal class GetJobReportControlByJobReportControlIDFactory : IDomainObjectFactory<JobReportControl>
    {
        
        /// <summary>
        /// Constructs a JobReportControl from the specified reader.
        /// </summary>
        /// <returns>The constructed JobReportControl.</returns>
        public JobReportControl Construct(IDataReader reader)
        {
            // A NULL column leaves its property at the value a new JobReportControl holds, and a
            // missing column makes GetOrdinal throw.
            JobReportControl jobReportControl_or_ = new JobReportControl();
            int int32_ = reader.GetOrdinal("ClientContactID");
            if ((reader.IsDBNull(int32_) == false))
            {
                jobReportControl_or_.ClientContactID = new Nullable<int>(reader.GetInt32(int32_));
            }
            int int32_0 = reader.GetOrdinal("Flags");
            if ((reader.IsDBNull(int32_0) == false))
            {
                jobReportControl_or_.Flags = new Nullable<int>(reader.GetInt32(int32_0));
            }
            int int32_1 = reader.GetOrdinal("jobID");
            if ((reader.IsDBNull(int32_1) == false))
            {
                jobReportControl_or_.JobID = reader.GetInt64(int32_1);
            }
            int int32_2 = reader.GetOrdinal("JobReportControlID");
            if ((reader.IsDBNull(int32_2) == false))
            {
                jobReportControl_or_.JobReportControlID = reader.GetInt32(int32_2);
            }
            return jobReportControl_or_;
        }
    }
}
