/*
 * Turns the current row of a data reader into a JobDigest by reading nine columns by name and
 * copying each value that is not NULL into the matching property. The caller positions the reader
 * on a row before each Construct call, and the factory reads that one row without advancing the
 * reader. The repository hands it to Find for both the full listing and the paged digest search,
 * so both result sets must carry all nine columns.
 */
using System;
using System.Data;
using System.Resources;
using BraveNor.LIMS.DAL.BusinessEntities;

namespace BraveNor.LIMS.DAL.DataAccess
{
    
    
    internal class GetAllFromJobDigestFactory : IDomainObjectFactory<JobDigest>
    {
        
        public JobDigest Construct(IDataReader reader)
        {
            // A NULL column is skipped, so its property keeps whatever value a new JobDigest
            // starts with.
            JobDigest jobDigest_or_ = new JobDigest();
            // GetOrdinal throws if the column is absent, so a query that returns fewer columns
            // fails here instead of leaving fields unset.
            int int32_ = reader.GetOrdinal("CatchWeight");
            if ((reader.IsDBNull(int32_) == false))
            {
                jobDigest_or_.CatchWeight = new Nullable<decimal>(reader.GetDecimal(int32_));
            }
            int int32_0 = reader.GetOrdinal("CreatedBy");
            if ((reader.IsDBNull(int32_0) == false))
            {
                jobDigest_or_.CreatedBy = reader.GetString(int32_0);
            }
            int int32_1 = reader.GetOrdinal("CreatedOn");
            if ((reader.IsDBNull(int32_1) == false))
            {
                jobDigest_or_.CreatedOn = new Nullable<System.DateTime>(reader.GetDateTime(int32_1));
            }
            int int32_2 = reader.GetOrdinal("DigestCode");
            if ((reader.IsDBNull(int32_2) == false))
            {
                jobDigest_or_.DigestCode = reader.GetString(int32_2);
            }
            int int32_3 = reader.GetOrdinal("JobDigestID");
            if ((reader.IsDBNull(int32_3) == false))
            {
                // JobDigestID and JobID are read with the plain int and long getters, so the
                // columns must hold those types for the typed reads to succeed.
                jobDigest_or_.JobDigestID = reader.GetInt32(int32_3);
            }
            int int32_4 = reader.GetOrdinal("JobID");
            if ((reader.IsDBNull(int32_4) == false))
            {
                jobDigest_or_.JobID = reader.GetInt64(int32_4);
            }
            int int32_5 = reader.GetOrdinal("LastUpdatedBy");
            if ((reader.IsDBNull(int32_5) == false))
            {
                jobDigest_or_.LastUpdatedBy = reader.GetString(int32_5);
            }
            int int32_6 = reader.GetOrdinal("LastUpdatedOn");
            if ((reader.IsDBNull(int32_6) == false))
            {
                jobDigest_or_.LastUpdatedOn = new Nullable<System.DateTime>(reader.GetDateTime(int32_6));
            }
            int int32_7 = reader.GetOrdinal("Stage");
            if ((reader.IsDBNull(int32_7) == false))
            {
                jobDigest_or_.Stage = new Nullable<int>(reader.GetInt32(int32_7));
            }
            int int32_8 = reader.GetOrdinal("LocationId");
            if ((reader.IsDBNull(int32_8) == false))
            {
                jobDigest_or_.LocationId = new Nullable<int>(reader.GetInt32(int32_8));
            }
            return jobDigest_or_;
        }
    }
}
