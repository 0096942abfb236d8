/*
 * Builds a JobLabSection from the current row of a data reader for the lab section search, copying
 * twelve named columns into the entity when they are not NULL. Besides the section's own fields,
 * it also reads an RCount column that the search result includes. Each call handles one row, and
 * moving the reader is left to the caller.
 */
using System;
using System.Data;
using System.Resources;
using BraveNor.LIMS.DAL.BusinessEntities;

namespace BraveNor.LIMS.DAL.DataAccess
{
    
    
    internal class GetJobLabSectionSearchFactory : IDomainObjectFactory<JobLabSection>
    {
        
        public JobLabSection Construct(IDataReader reader)
        {
            // A NULL column is skipped and its property keeps the value a new JobLabSection holds,
            // while a missing column makes GetOrdinal throw.
            JobLabSection jobLabSection_or_ = new JobLabSection();
            int int32_ = reader.GetOrdinal("RCount");
            if ((reader.IsDBNull(int32_) == false))
            {
                // RCount, JobID, JobLabSectionID and LabSectionID are assigned straight from the
                // int or long getters, so they change only when the column is not NULL.
                jobLabSection_or_.RCount = reader.GetInt32(int32_);
            }
            int int32_0 = reader.GetOrdinal("CreatedBy");
            if ((reader.IsDBNull(int32_0) == false))
            {
                jobLabSection_or_.CreatedBy = reader.GetString(int32_0);
            }
            int int32_1 = reader.GetOrdinal("CreatedOn");
            if ((reader.IsDBNull(int32_1) == false))
            {
                jobLabSection_or_.CreatedOn = new Nullable<System.DateTime>(reader.GetDateTime(int32_1));
            }
            int int32_2 = reader.GetOrdinal("JobID");
            if ((reader.IsDBNull(int32_2) == false))
            {
                // JobID and JobLabSectionID are read as 64-bit values and LabSectionID as 32-bit,
                // so the result columns must use matching types.
                jobLabSection_or_.JobID = reader.GetInt64(int32_2);
            }
            int int32_3 = reader.GetOrdinal("JobLabSectionID");
            if ((reader.IsDBNull(int32_3) == false))
            {
                jobLabSection_or_.JobLabSectionID = reader.GetInt64(int32_3);
            }
            int int32_4 = reader.GetOrdinal("LabSectionID");
            if ((reader.IsDBNull(int32_4) == false))
            {
                jobLabSection_or_.LabSectionID = reader.GetInt32(int32_4);
            }
            int int32_5 = reader.GetOrdinal("LastUpdatedBy");
            if ((reader.IsDBNull(int32_5) == false))
            {
                jobLabSection_or_.LastUpdatedBy = reader.GetString(int32_5);
            }
            int int32_6 = reader.GetOrdinal("LastUpdatedOn");
            if ((reader.IsDBNull(int32_6) == false))
            {
                jobLabSection_or_.LastUpdatedOn = new Nullable<System.DateTime>(reader.GetDateTime(int32_6));
            }
            int int32_7 = reader.GetOrdinal("TargetDate");
            if ((reader.IsDBNull(int32_7) == false))
            {
                jobLabSection_or_.TargetDate = new Nullable<System.DateTime>(reader.GetDateTime(int32_7));
            }
            int int32_8 = reader.GetOrdinal("TotalScheme");
            if ((reader.IsDBNull(int32_8) == false))
            {
                jobLabSection_or_.TotalScheme = new Nullable<int>(reader.GetInt32(int32_8));
            }
            int int32_9 = reader.GetOrdinal("SuiteLabSectionID");
            if ((reader.IsDBNull(int32_9) == false))
            {
                jobLabSection_or_.SuiteLabSectionID = new Nullable<int>(reader.GetInt32(int32_9));
            }
            int int32_10 = reader.GetOrdinal("Reason");
            if ((reader.IsDBNull(int32_10) == false))
            {
                // Reason is read as a string, like CreatedBy and LastUpdatedBy, while TotalScheme,
                // SuiteLabSectionID and Flags are wrapped as nullable ints.
                jobLabSection_or_.Reason = reader.GetString(int32_10);
            }
            int int32_11 = reader.GetOrdinal("Flags");
            if ((reader.IsDBNull(int32_11) == false))
            {
                jobLabSection_or_.Flags = new Nullable<int>(reader.GetInt32(int32_11));
            }
            return jobLabSection_or_;
        }
    }
}
