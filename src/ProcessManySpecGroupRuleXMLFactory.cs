/*
 * Builds one SpecGroupRule from the row an open data reader is on, for results such as those of
 * the procedure that processes SpecGroupRule XML. Each of its ten columns is located by name and
 * copied only when not database null. DisplayOrder is read as a 16-bit value, matching the Int16
 * parameter the insert and update factories send.
 */
using System;
using System.Data;
using BraveNor.LIMS.DAL.BusinessEntities;
using BraveNor.LIMS.DAL.DataAccess.Generic;

namespace BraveNor.LIMS.DAL.DataAccess
{
    /// <summary>
    /// A factory for instantiating SpecGroupRule business entities.
    /// </summary>
    internal class
        ProcessManySpecGroupRuleXMLFactory : IDomainObjectFactory<SpecGroupRule>
    {
        /// <summary>
        /// Constructs a single SpecGroupRule object from the passed in data reader.
        /// </summary>
        /// <param name="reader">An open IDataReader with data ready to read.</param>
        /// <returns>A SpecGroupRule object.</returns>
        public SpecGroupRule Construct(IDataReader reader)
        {
            // A new SpecGroupRule per row, with null columns leaving properties as construction
            // set them.
            var tmpSpecGroupRule = new SpecGroupRule();

            var ordSpecGroupRuleId = reader.GetOrdinal("SpecGroupRuleID");
            if (!reader.IsDBNull(ordSpecGroupRuleId))
                tmpSpecGroupRule.SpecGroupRuleID = reader.GetInt32(ordSpecGroupRuleId);

            var ordSpecId = reader.GetOrdinal("SpecID");
            if (!reader.IsDBNull(ordSpecId))
                tmpSpecGroupRule.SpecID = reader.GetInt32(ordSpecId);

            var ordName = reader.GetOrdinal("Name");
            if (!reader.IsDBNull(ordName))
                tmpSpecGroupRule.Name = reader.GetString(ordName);

            // GetInt16 needs a smallint-sized column here; an int column would make this read
            // throw, not convert.
            var ordDisplayOrder = reader.GetOrdinal("DisplayOrder");
            if (!reader.IsDBNull(ordDisplayOrder))
                tmpSpecGroupRule.DisplayOrder = reader.GetInt16(ordDisplayOrder);

            var ordFlags = reader.GetOrdinal("Flags");
            if (!reader.IsDBNull(ordFlags))
                tmpSpecGroupRule.Flags = reader.GetInt32(ordFlags);

            var ordCreatedBy = reader.GetOrdinal("CreatedBy");
            if (!reader.IsDBNull(ordCreatedBy))
                tmpSpecGroupRule.CreatedBy = reader.GetString(ordCreatedBy);

            var ordCreatedOn = reader.GetOrdinal("CreatedOn");
            if (!reader.IsDBNull(ordCreatedOn))
                tmpSpecGroupRule.CreatedOn = reader.GetDateTime(ordCreatedOn);

            var ordLastUpdatedBy = reader.GetOrdinal("LastUpdatedBy");
            if (!reader.IsDBNull(ordLastUpdatedBy))
                tmpSpecGroupRule.LastUpdatedBy = reader.GetString(ordLastUpdatedBy);

            var ordLastUpdatedOn = reader.GetOrdinal("LastUpdatedOn");
            if (!reader.IsDBNull(ordLastUpdatedOn))
                tmpSpecGroupRule.LastUpdatedOn = reader.GetDateTime(ordLastUpdatedOn);

            // ActionRequired is filled from the row only; neither SpecGroupRuleInsertFactory nor
            // SpecGroupRuleUpdateFactory passes a parameter for it.
            var ordActionRequired = reader.GetOrdinal("ActionRequired");
            if (!reader.IsDBNull(ordActionRequired))
                tmpSpecGroupRule.ActionRequired = reader.GetString(ordActionRequired);


            // The entity is returned after the last column read, and the reader itself is left on
            // the same row.
            return tmpSpecGroupRule;
        }

    } //End of Factory


} //end of namespace
