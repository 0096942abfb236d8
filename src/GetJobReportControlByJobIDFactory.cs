/*
 * Creates a JobReportControl from the current reader row of the by-job query, reading four named
 * columns and assigning those that are not NULL, while the caller moves the reader between calls.
 */
using System;
using System.Data;
using System.Resources;
using BraveNor.LIMS.DAL.BusinessEntities;

namespace BraveNor.LIMS.DAL.DataAccess
{
    
    
    internal class GetJobReportControlByJobIDFactory : IDomainObjectFactory<JobReportControl>
    {
        
        /// <summary>
        /// Constructs a JobReportControl from the specified reader.
        /// </summary>
        /// <returns>The constructed JobReportControl.</returns>
        public JobReportControl Construct(IDataReader reader)
        {
            JobReportControl jobReportControl_or_ = new JobReportControl();
            int int32_ = reader.GetOrdinal("ClientContactID");
            if ((reader.IsDBNull(int32_) == false))
            {
                // ClientContactID and Flags are stored as nullable ints, while JobID and
                // JobReportControlID are plain long and int values left unchanged when their
                // column is NULL.
                jobReportControl_or_.ClientContactID = new Nullable<int>(reader.GetInt32(int32_));
            }
            int int32_0 = reader.GetOrdinal("Flags");
            if ((reader.IsDBNull(int32_0) == false))
            {
                jobReportControl_or_.Flags = new Nullable<int>(reader.GetInt32(int32_0));
            }
            // The column is looked up under the name jobID in lower camel case.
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
