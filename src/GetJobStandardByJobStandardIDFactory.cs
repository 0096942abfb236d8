/*
 * Builds the JobStandard for the single-row lookup by JobStandardID, reading the same eight
 * columns as the other JobStandard factories. Each column is found by name and read with a typed
 * getter only when it is not NULL. A skipped column leaves its property at the value a new
 * JobStandard holds. The method reads from the reader's current row and never calls Read, so
 * positioning the reader is up to the caller.
 */
using System.Data;
using BraveNor.LIMS.DAL.BusinessEntities;

namespace BraveNor.LIMS.DAL.DataAccess
{
    internal sealed class GetJobStandardByJobStandardIDFactory : IDomainObjectFactory<JobStandard>
    {
        public JobStandard Construct(IDataReader reader)
        {
            JobStandard jobStandard = new JobStandard();
            // GetOrdinal throws for a column the procedure does not return, so the result must
            // include all eight names, whatever the lookup key.
            var indexOfCreatedBy = reader.GetOrdinal("CreatedBy");
            if (!reader.IsDBNull(indexOfCreatedBy))
                jobStandard.CreatedBy = reader.GetString(indexOfCreatedBy);
            var indexOfCreatedOn = reader.GetOrdinal("CreatedOn");
            if (!reader.IsDBNull(indexOfCreatedOn))
                jobStandard.CreatedOn = reader.GetDateTime(indexOfCreatedOn);
            var indexOfDigestCode = reader.GetOrdinal("DigestCode");
            if (!reader.IsDBNull(indexOfDigestCode))
                jobStandard.DigestCode = reader.GetString(indexOfDigestCode);
            // JobID needs a 64-bit column because it is read with GetInt64; the other two IDs are
            // read as 32-bit integers.
            var indexOfJobID = reader.GetOrdinal("JobID");
            if (!reader.IsDBNull(indexOfJobID))
                jobStandard.JobID = reader.GetInt64(indexOfJobID);
            var indexOfJobStandardID = reader.GetOrdinal("JobStandardID");
            if (!reader.IsDBNull(indexOfJobStandardID))
                jobStandard.JobStandardID = reader.GetInt32(indexOfJobStandardID);
            var indexOfLastUpdatedBy = reader.GetOrdinal("LastUpdatedBy");
            if (!reader.IsDBNull(indexOfLastUpdatedBy))
                jobStandard.LastUpdatedBy = reader.GetString(indexOfLastUpdatedBy);
            var indexOfLastUpdatedOn = reader.GetOrdinal("LastUpdatedOn");
            if (!reader.IsDBNull(indexOfLastUpdatedOn))
                jobStandard.LastUpdatedOn = reader.GetDateTime(indexOfLastUpdatedOn);
            var indexOfStandardID = reader.GetOrdinal("StandardID");
            if (!reader.IsDBNull(indexOfStandardID))
                jobStandard.StandardID = reader.GetInt32(indexOfStandardID);
            return jobStandard;
        }
    }
}
