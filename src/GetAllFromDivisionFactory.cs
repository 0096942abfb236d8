using System;
using System.Text;
using BraveNor.LIMS.DAL.BusinessEntities;
using System.Data;

namespace BraveNor.LIMS.DAL.DataAccess
{
    /// <summary>
    /// Represents a domain object factory for the Division entity.
    /// </summary>
    internal class GetAllFromDivisionFactory : IDomainObjectFactory<Division>
    {
        /// <summary>
        /// Builds one Division per reader row. Every column named here must be present in the
        /// result set, or GetOrdinal throws IndexOutOfRangeException.
        /// </summary>
        public Division Construct(IDataReader reader)
        {
            // A property whose column holds NULL keeps the default value the Division constructor
            // gives it.
            Division domainObject = new Division();

            // Get ordinal for field, before determining whether the value is null.
            int ordinal = reader.GetOrdinal("DivisionID");
            // Values are read only after the null check, because the typed getters throw on a
            // DBNull value.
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
                // Flags must be an int column to match GetInt32.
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
