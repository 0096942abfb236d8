using System.Data;
using System.Data.Common;
using Microsoft.Practices.EnterpriseLibrary.Data;
using BraveNor.LIMS.DAL.DataAccess.Generic;
using BraveNor.LIMS.DAL.BusinessEntities;

namespace BraveNor.LIMS.DAL.DataAccess
{
    /// <summary> 
    /// Class GetJobNormaliseSetByJobNormaliseSetIDFactory refers to JobNormaliseSet.
    /// Defines the factory method which constructs 
    /// a JobNormaliseSet object from a data reader row.
    /// </summary> 
    internal sealed class GetJobNormaliseSetByJobNormaliseSetIDFactory
        : IDomainObjectFactory<JobNormaliseSet>
    {
        /// <summary>
        /// Method Construct refers to JobNormaliseSet.
        /// Returns the JobNormaliseSet object read from the current row of the reader.
        /// </summary>
        public JobNormaliseSet Construct(IDataReader reader)
        {
            JobNormaliseSet jobNormaliseSet = new JobNormaliseSet();

            // These locals hold column ordinals, not values, despite their names.
            int createdBy = reader.GetOrdinal("CreatedBy");
            if (!reader.IsDBNull(createdBy))
            {
                jobNormaliseSet.CreatedBy = reader.GetString(createdBy);
            }

            int createdOn = reader.GetOrdinal("CreatedOn");
            if (!reader.IsDBNull(createdOn))
            {
                jobNormaliseSet.CreatedOn = reader.GetDateTime(createdOn);
            }

            // JobID must be a bigint column, because GetInt64 does not convert other types.
            int jobID = reader.GetOrdinal("JobID");
            if (!reader.IsDBNull(jobID))
            {
                jobNormaliseSet.JobID = reader.GetInt64(jobID);
            }

            int jobNormaliseSetID = reader.GetOrdinal("JobNormaliseSetID");
            if (!reader.IsDBNull(jobNormaliseSetID))
            {
                // JobNormaliseSetID is read with GetInt32. An ordinal found here with a NULL value
                // leaves the default 0.
                jobNormaliseSet.JobNormaliseSetID = reader.GetInt32(jobNormaliseSetID);
            }

            int normaliseSetID = reader.GetOrdinal("NormaliseSetID");
            if (!reader.IsDBNull(normaliseSetID))
            {
                jobNormaliseSet.NormaliseSetID = reader.GetInt32(normaliseSetID);
            }

            return jobNormaliseSet;
        }
    }
}
