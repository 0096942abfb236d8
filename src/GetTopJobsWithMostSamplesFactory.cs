/*
 * Turns the current row of the top-jobs result into a Job that carries only JobID, JobName and
 * SamplesCount, while every other Job property keeps its initial value.
 */
using System.Data;
using BraveNor.LIMS.DAL.BusinessEntities;

namespace BraveNor.LIMS.DAL.DataAccess
{
    internal class GetTopJobsWithMostSamplesFactory : IDomainObjectFactory<Job>
    {
        #region IDomainObjectFactory<Job> Members

        public Job Construct(IDataReader reader)
        {
            Job _Job = new Job();

			int jobIDOrdinal = reader.GetOrdinal("JobID");

			if(!reader.IsDBNull(jobIDOrdinal)) 
			{
				_Job.JobID = reader.GetInt64(jobIDOrdinal);
            }
			
			int jobNameOrdinal = reader.GetOrdinal("JobName");

			if(!reader.IsDBNull(jobNameOrdinal)) 
			{
				_Job.JobName = reader.GetString(jobNameOrdinal);
            }
			
			int samplesCountOrdinal = reader.GetOrdinal("SamplesCount");

			// SamplesCount is read as a 32-bit integer, and a null count leaves the property at
			// its initial value rather than setting it.
			if(!reader.IsDBNull(samplesCountOrdinal)) 
			{
				_Job.SamplesCount = reader.GetInt32(samplesCountOrdinal);
            }
			
			return _Job;
        }

        #endregion
    }
}
