/*
 * Turns a result row into a Job that carries only its JobID, or into null when the row's JobID is
 * NULL.
 */
using System.Data;
using BraveNor.LIMS.DAL.BusinessEntities;

namespace BraveNor.LIMS.DAL.DataAccess
{
    internal sealed class GetJobDuplicationCheckSearchFactory : IDomainObjectFactory<Job>
    {
        public Job Construct(IDataReader reader)
        {
            // -1 serves as a "no ID" marker: a NULL JobID leaves it at -1 and the method returns
            // null, and a stored JobID of exactly -1 also returns null.
            long jobId = -1;

            int ordSampleID = reader.GetOrdinal("JobID");
            if (!reader.IsDBNull(ordSampleID))
            {
                jobId = reader.GetInt64(ordSampleID);
            }

            if (jobId != -1)
            {
                return new Job()
                {
                    JobID = jobId
                };
            }
            return null;
        }
    }
}
