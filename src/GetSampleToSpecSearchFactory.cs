/*
 * Maps the reader's current row onto a SampleToSpec, copying nine named columns into the matching
 * properties when they hold a value. The method keeps no state and moves no cursor, so one
 * instance can serve every row the caller steps through.
 */
using System.Data;

using BEnt = BraveNor.LIMS.DAL.BusinessEntities;
using Fact = BraveNor.LIMS.DAL.DataAccess;

namespace BraveNor.LIMS.DAL.DataAccess
{
    /// <summary>
    /// DomainObject factory
    /// </summary>
    internal class GetSampleToSpecSearchFactory : Fact.IDomainObjectFactory<BEnt.SampleToSpec>
    {
        /// <summary>
        /// Construct DomainObject from DataReader
        /// </summary>
        /// <param name="reader"></param>
        /// <returns></returns>
        public BEnt.SampleToSpec Construct(IDataReader reader)
        {
            // Starting from a fresh entity means a NULL in this row never inherits a value from an
            // earlier row.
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
                // Flags is copied as a raw 32-bit integer, and no individual bits are tested or
                // named here.
                domainObject.Flags = reader.GetInt32(ordinal);
            }
            ordinal = reader.GetOrdinal("CreatedOn");
            if (!reader.IsDBNull(ordinal))
            {
                // CreatedOn and LastUpdatedOn use GetDateTime, so their columns must hold
                // date/time values, while CreatedBy and LastUpdatedBy are read as text.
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
                // SpecName is read last, and a missing or mistyped column earlier throws before
                // this point, so no partly filled entity is returned.
                domainObject.SpecName = reader.GetString(ordinal);
            }
            return domainObject;
        }
    }
}
