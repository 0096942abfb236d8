/*
 * Turns the reader's current row into a SampleToSpec entity. It looks up nine columns by name,
 * skips any that are NULL, and reads the rest with a getter of the column's type. Construct never
 * calls Read, so the caller positions the reader and calls it once per row.
 */
using System.Data;

using BEnt = BraveNor.LIMS.DAL.BusinessEntities;
using Fact = BraveNor.LIMS.DAL.DataAccess;

namespace BraveNor.LIMS.DAL.DataAccess
{
    /// <summary>
    /// DomainObject factory
    /// </summary>
    internal class GetAllFromSampleToSpecFactory : Fact.IDomainObjectFactory<BEnt.SampleToSpec>
    {
        /// <summary>
        /// Construct DomainObject from DataReader
        /// </summary>
        /// <param name="reader"></param>
        /// <returns></returns>
        public BEnt.SampleToSpec Construct(IDataReader reader)
        {
            // A new entity per call keeps rows separate, and any NULL column leaves its property
            // as this constructor set it.
            BEnt.SampleToSpec domainObject = new BEnt.SampleToSpec();
            int ordinal;

            // Lookup is by name, so column order does not matter here, but a column absent from
            // the result makes GetOrdinal throw.
            ordinal = reader.GetOrdinal("SpecID");
            if (!reader.IsDBNull(ordinal))
            {
                // SpecID uses a 32-bit read while SampleID and JobID use 64-bit reads, and each
                // getter must match its column's stored type.
                domainObject.SpecID = reader.GetInt32(ordinal);
            }
            ordinal = reader.GetOrdinal("SampleID");
            if (!reader.IsDBNull(ordinal))
            {
                domainObject.SampleID = reader.GetInt64(ordinal);
            }
            ordinal = reader.GetOrdinal("JobID");
            if (!reader.IsDBNull(ordinal))
            {
                domainObject.JobID = reader.GetInt64(ordinal);
            }
            ordinal = reader.GetOrdinal("Flags");
            if (!reader.IsDBNull(ordinal))
            {
                domainObject.Flags = reader.GetInt32(ordinal);
            }
            ordinal = reader.GetOrdinal("CreatedOn");
            if (!reader.IsDBNull(ordinal))
            {
                domainObject.CreatedOn = reader.GetDateTime(ordinal);
            }
            ordinal = reader.GetOrdinal("CreatedBy");
            if (!reader.IsDBNull(ordinal))
            {
                domainObject.CreatedBy = reader.GetString(ordinal);
            }
            ordinal = reader.GetOrdinal("LastUpdatedOn");
            if (!reader.IsDBNull(ordinal))
            {
                domainObject.LastUpdatedOn = reader.GetDateTime(ordinal);
            }
            ordinal = reader.GetOrdinal("LastUpdatedBy");
            if (!reader.IsDBNull(ordinal))
            {
                domainObject.LastUpdatedBy = reader.GetString(ordinal);
            }
            ordinal = reader.GetOrdinal("SpecName");
            if (!reader.IsDBNull(ordinal))
            {
                domainObject.SpecName = reader.GetString(ordinal);
            }
            return domainObject;
        }
    }
}
