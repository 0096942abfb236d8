using System;
using System.Text;
using BraveNor.LIMS.DAL.BusinessEntities;
using System.Data;

namespace BraveNor.LIMS.DAL.DataAccess
{
    /// <summary>
    /// Represents a domain object factory for the Division entity.
    /// </summary>
    internal class GetDivisionSearchFactory : IDomainObjectFactory<Division>
    {
        /// <summary>
        /// Search rows carry RCount before the entity columns; a result set without it makes
        /// GetOrdinal throw.
        /// </summary>
        public Division Construct(IDataReader reader)
        {
            Division domainObject = new Division();

            // Get ordinal for field, before determining whether the value is null.
            int ordinal = reader.GetOrdinal("RCount");
            // RCount is only set when the column is not NULL; otherwise it keeps the default from
            // the Division constructor.
            if (!reader.IsDBNull(ordinal))
            {
                // RCount must be an int column for GetInt32 to succeed.
                domainObject.RCount =  reader.GetInt32(ordinal);
            }

            // Get ordinal for field, before determining whether the value is null.
            ordinal = reader.GetOrdinal("DivisionID");
            if (!reader.IsDBNull(ordinal))
            {
                // GetInt16 needs a smallint column; a wider integer type causes an
                // InvalidCastException.
                domainObject.DivisionID = reader.GetInt16(ordinal);
            }

            // Get ordinal for field, before determining whether the value is null.
            ordinal = reader.GetOrdinal("DivisionName");
            if (!reader.IsDBNull(ordinal))
            {
                domainObject.DivisionName = reader.GetString(ordinal);
            }

            // Get ordinal for field, before determining whether the value is null.
            ordinal = reader.GetOrdinal("DivisionDescription");
            if (!reader.IsDBNull(ordinal))
            {
                domainObject.DivisionDescription = reader.GetString(ordinal);
            }

            // Get ordinal for field, before determining whether the value is null.
            ordinal = reader.GetOrdinal("Flags");
            if (!reader.IsDBNull(ordinal))
            {
                domainObject.Flags = reader.GetInt32(ordinal);
            }

            // Get ordinal for field, before determining whether the value is null.
            ordinal = reader.GetOrdinal("CreatedOn");
            if (!reader.IsDBNull(ordinal))
            {
                domainObject.CreatedOn = reader.GetDateTime(ordinal);
            }

            // Get ordinal for field, before determining whether the value is null.
            ordinal = reader.GetOrdinal("CreatedBy");
            if (!reader.IsDBNull(ordinal))
            {
                domainObject.CreatedBy = reader.GetString(ordinal);
            }

            // Get ordinal for field, before determining whether the value is null.
            ordinal = reader.GetOrdinal("LastUpdatedOn");
            if (!reader.IsDBNull(ordinal))
            {
                domainObject.LastUpdatedOn = reader.GetDateTime(ordinal);
            }

            // Get ordinal for field, before determining whether the value is null.
            ordinal = reader.GetOrdinal("LastUpdatedBy");
            if (!reader.IsDBNull(ordinal))
            {
                domainObject.LastUpdatedBy = reader.GetString(ordinal);
            }

            return domainObject;
        }
    }
}
