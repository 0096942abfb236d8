using BraveNor.LIMS.DAL.BusinessEntities;
using System.Data;

namespace BraveNor.LIMS.DAL.DataAccess
{
    /// <summary> 
    /// Class GetAllFromJobNormaliseSetFactory refers to JobNormaliseSet.
    /// Defines the factory method which constructs
    /// a JobNormaliseSet object from a data reader row.
    /// </summary> 
    internal class GetAllFromJobNormaliseSetFactory : IDomainObjectFactory<JobNormaliseSet>
    {
        /// <summary>
        /// Method Construct refers to JobNormaliseSet.
        /// Returns the JobNormaliseSet object read from the current row of the reader.
        /// </summary>
        public JobNormaliseSet Construct(IDataReader reader)
        {
            // Columns are read by name, so their order in the result set does not matter. All five
            // must be present.
            JobNormaliseSet jobNormaliseSet = new JobNormaliseSet();

            int createdByIndex = reader.GetOrdinal("CreatedBy");
            if (!reader.IsDBNull(createdByIndex))
            {
                jobNormaliseSet.CreatedBy = reader.GetString(createdByIndex);
            }

            int createdOnIndex = reader.GetOrdinal("CreatedOn");
            if (!reader.IsDBNull(createdOnIndex))
            {
                jobNormaliseSet.CreatedOn = reader.GetDateTime(createdOnIndex);
            }

            int jobIDIndex = reader.GetOrdinal("JobID");
            if (!reader.IsDBNull(jobIDIndex))
            {
                // JobID is read as Int64, while both normalise set ids are read as Int32. The
                // column types must match or the Get call throws.
                jobNormaliseSet.JobID = reader.GetInt64(jobIDIndex);
            }

            int jobNormaliseSetIDIndex = reader.GetOrdinal("JobNormaliseSetID");
            if (!reader.IsDBNull(jobNormaliseSetIDIndex))
            {
                jobNormaliseSet.JobNormaliseSetID = reader.GetInt32(jobNormaliseSetIDIndex);
            }

            int normaliseSetIDIndex = reader.GetOrdinal("NormaliseSetID");
            if (!reader.IsDBNull(normaliseSetIDIndex))
            {
                jobNormaliseSet.NormaliseSetID = reader.GetInt32(normaliseSetIDIndex);
            }

            return jobNormaliseSet;
        }
    }
}
