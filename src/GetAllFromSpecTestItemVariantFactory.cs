/*
 * Turns one row of a variant result set into a SpecTestItemVariant. Construct looks up each of ten
 * columns by name and copies a value into the matching property only when the column is not NULL.
 * A NULL column leaves whatever value the new entity already had. The caller owns the reader and
 * must have moved it onto a row before calling; Construct neither advances nor closes it.
 */
namespace BraveNor.LIMS.DAL.DataAccess
{
    using System;
    using System.Data;
    using System.Data.Common;
    using BraveNor.LIMS.DAL.BusinessEntities;
    using global::BraveNor.LIMS.DAL.DataAccess.Generic;
    using Microsoft.Practices.EnterpriseLibrary.Data;

    internal class GetAllFromSpecTestItemVariantFactory : IDomainObjectFactory<SpecTestItemVariant>
    {
        /// <summary>
        /// Columns are looked up by name, so the result set may order them freely. Every one of the
        /// ten names must be present, though, or GetOrdinal fails before any entity is returned.
        /// </summary>
        public SpecTestItemVariant Construct(IDataReader reader)
        {
            SpecTestItemVariant entity = new SpecTestItemVariant();

            int specTestItemVariantIDIndex = reader.GetOrdinal("SpecTestItemVariantID");

            if (!reader.IsDBNull(specTestItemVariantIDIndex))
            {
                // GetInt32 expects a 32-bit integer column; a column of another type, such as
                // bigint or decimal, throws instead of converting.
                entity.SpecTestItemVariantID = reader.GetInt32(specTestItemVariantIDIndex);
            }

            int specTestItemCheckRuleIDIndex = reader.GetOrdinal("SpecTestItemCheckRuleID");

            if (!reader.IsDBNull(specTestItemCheckRuleIDIndex))
            {
                entity.SpecTestItemCheckRuleID = reader.GetInt32(specTestItemCheckRuleIDIndex);
            }

            int specIDIndex = reader.GetOrdinal("SpecID");

            if (!reader.IsDBNull(specIDIndex))
            {
                entity.SpecID = reader.GetInt32(specIDIndex);
            }

            int targetIndex = reader.GetOrdinal("Target");

            if (!reader.IsDBNull(targetIndex))
            {
                entity.Target = reader.GetString(targetIndex);
            }

            int flagsIndex = reader.GetOrdinal("Flags");

            if (!reader.IsDBNull(flagsIndex))
            {
                entity.Flags = reader.GetInt32(flagsIndex);
            }

            int createdByIndex = reader.GetOrdinal("CreatedBy");

            if (!reader.IsDBNull(createdByIndex))
            {
                entity.CreatedBy = reader.GetString(createdByIndex);
            }

            int createdOnIndex = reader.GetOrdinal("CreatedOn");

            if (!reader.IsDBNull(createdOnIndex))
            {
                entity.CreatedOn = reader.GetDateTime(createdOnIndex);
            }

            int lastUpdatedByIndex = reader.GetOrdinal("LastUpdatedBy");

            if (!reader.IsDBNull(lastUpdatedByIndex))
            {
                entity.LastUpdatedBy = reader.GetString(lastUpdatedByIndex);
            }

            int lastUpdatedOnIndex = reader.GetOrdinal("LastUpdatedOn");

            if (!reader.IsDBNull(lastUpdatedOnIndex))
            {
                entity.LastUpdatedOn = reader.GetDateTime(lastUpdatedOnIndex);
            }

            int schemeIDIndex = reader.GetOrdinal("SchemeID");

            if (!reader.IsDBNull(schemeIDIndex))
            {
                entity.SchemeID = reader.GetInt32(schemeIDIndex);
            }

            // The entity comes back without further checks, so a row whose every column is NULL
            // still yields a non-null entity holding only its initial values.
            return entity;
        }
    }
}
