/*
 * Supports fetching one variant by its key. The selection factory builds a stored procedure
 * command with a single Int32 in-parameter carrying the key. The row factory turns each returned
 * row into a SpecTestItemVariant, copying only non-NULL columns. The selection factory's name
 * mapper knows only that one parameter, so it is what turns a database error about the key into
 * the entity's property name.
 */
namespace BraveNor.LIMS.DAL.DataAccess
{
    using System;
    using System.Data;
    using System.Data.Common;
    using System.Globalization;
    using BraveNor.LIMS.DAL.BusinessEntities;
    using global::BraveNor.LIMS.DAL.DataAccess.Generic;
    using Microsoft.Practices.EnterpriseLibrary.Data;

    internal sealed class GetSpecTestItemVariantBySpecTestItemVariantIDFactory : IDomainObjectFactory<SpecTestItemVariant>
    {
        /// <summary>
        /// Expects the reader to be on a row that contains all ten named columns. A missing name
        /// makes GetOrdinal fail, while a NULL value just leaves the property at the value the new
        /// entity had.
        /// </summary>
        public SpecTestItemVariant Construct(IDataReader reader)
        {
            SpecTestItemVariant entity = new SpecTestItemVariant();

            int specTestItemVariantIDIndex = reader.GetOrdinal("SpecTestItemVariantID");

            if (!reader.IsDBNull(specTestItemVariantIDIndex))
            {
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
                // Only non-NULL values are read, so a NULL Target leaves the property as the new
                // entity had it rather than setting an empty string.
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

            return entity;
        }
    }

    internal sealed class GetSpecTestItemVariantBySpecTestItemVariantIDSelectionFactory : ISelectionFactory<int>
    {
        /// <summary>
        /// The key is passed as given. Zero or a negative number is not rejected here; it reaches
        /// the procedure, whose result decides whether any row comes back.
        /// </summary>
        public DbCommand ConstructSelectCommand(Database db, int SpecTestItemVariantID)
        {
            // Get db command
            DbCommand dbCommand = db.GetStoredProcCommand("GetSpecTestItemVariantBySpecTestItemVariantID");
            // Add in-parameters
            db.AddInParameter(dbCommand, "SpecTestItemVariantID", DbType.Int32, SpecTestItemVariantID);
            return dbCommand;
        }

        public string MapDbParameterToBusinessEntityProperty(string dbParameter)
        {
            // Parameter and property share the name, so this is an identity mapping for the one
            // known name. The comparison is case-sensitive, so "specTestItemVariantID" falls
            // through to the exception.
            if (dbParameter == "SpecTestItemVariantID")
            {
                return "SpecTestItemVariantID";
            }

            throw new ArgumentException(string.Format(CultureInfo.CurrentCulture, GenericResources.InvalidParameterName), dbParameter);
        }
    }
}
