/*
 * Builds one SampleToSpec from the current reader row, reading the same nine columns with the same
 * getter types as the other SampleToSpec row factories here. Each column is NULL-checked before
 * its typed read, and the reader is never advanced, so stepping through rows is left to the
 * caller.
 */
using System.Data;

using BEnt = BraveNor.LIMS.DAL.BusinessEntities;
using Fact = BraveNor.LIMS.DAL.DataAccess;

namespace BraveNor.LIMS.DAL.DataAccess
{
    /// <summary>
    /// DomainObject factory
    /// </summary>
    internal sealed class GetSampleToSpecBySpecIDFactory : Fact.IDomainObjectFactory<BEnt.SampleToSpec>
    {
        /// <summary>
        /// Construct DomainObject from DataReader
        /// </summary>
        /// <param name="reader"></param>
        /// <returns></returns>
        public BEnt.SampleToSpec Construct(IDataReader reader)
        {
            // Each call returns its own object, so for a row where SpecName is NULL the result
            // still carries the other eight fields.
            BEnt.SampleToSpec domainObject = new BEnt.SampleToSpec();
            int ordinal;

            ordinal = reader.GetOrdinal("SpecID");
            if (!reader.IsDBNull(ordinal))
            {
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
                // Flags is read as a 32-bit integer, so the column must be int; the Sample factory
                // below reads its Flags as 64-bit instead.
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
            // The reader stays on the same row after this returns, and the caller advances it.
            return domainObject;
        }
    }
}
