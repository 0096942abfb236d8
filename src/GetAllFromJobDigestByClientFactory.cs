namespace BraveNor.LIMS.DAL.DataAccess
{
    using System.Data;
    using BraveNor.LIMS.DAL.BusinessEntities;
    using BraveNor.LIMS.DAL.DataAccess.Generic;

    /// <summary>
    /// Factory for Creating JobDigest.
    /// </summary>
    internal class GetAllFromJobDigestByClientFactory : IDomainObjectFactory<JobDigest>
    {
        /// <summary>
        /// Constructs a JobDigest business entity based upon the contents of the current row in the provided IDataReader
        /// </summary>
        /// <param name="reader">An initialized IDataReader, which points to valid data</param>
        /// <returns>A JobDigest with property values initialized to the contents of the current row in the provided IDataReader</returns>
        public JobDigest Construct(IDataReader reader)
        {
            // A NULL DigestCode leaves the property at the value the JobDigest constructor gives
            // it.
            JobDigest newJobDigest = new JobDigest();
            // The result set must hold a DigestCode column, or GetOrdinal throws.
            int propertyOrdinal = reader.GetOrdinal("DigestCode");
            if (!reader.IsDBNull(propertyOrdinal))
            {
                newJobDigest.DigestCode = reader.GetString(propertyOrdinal);
            }

            return newJobDigest;
        }
    }
}
