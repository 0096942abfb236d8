/*
 * Builds one SpecElementRule from the current row of a data reader for the by-IDs lookup.
 * SpecElementRuleRepository.GetManySpecElementRuleByIDs passes an instance to the base Find
 * alongside the shared GetManyByIDS selection factory. Construct looks up each column by name and
 * skips any value that is a database null. Otherwise it copies the value into the matching
 * property with the getter for that column's type.
 */
using BraveNor.LIMS.DAL.BusinessEntities;
using System.Data;

namespace BraveNor.LIMS.DAL.DataAccess
{
    internal class GetManySpecElementRuleByIDsFactory : IDomainObjectFactory<SpecElementRule>
    {
        #region Construct generated SelectionFactory

        /// <summary>
        /// Reads only the current row and never advances the reader, so moving between rows is left
        /// to the caller. A column holding null keeps whatever value new SpecElementRule() gave
        /// that property.
        /// </summary>
        public SpecElementRule Construct(IDataReader reader)
        {
            SpecElementRule specElementRule = new SpecElementRule();

            // Columns are found by name rather than position, so the procedure may return them in
            // any order. A missing column makes GetOrdinal throw, and that exception propagates
            // out of Construct.
            int ordinalSpecElementRuleID = reader.GetOrdinal("SpecElementRuleID");
            if (!reader.IsDBNull(ordinalSpecElementRuleID))
            {
                specElementRule.SpecElementRuleID = reader.GetInt32(ordinalSpecElementRuleID);
            }

            int ordinalSpecGroupRuleID = reader.GetOrdinal("SpecGroupRuleID");
            if (!reader.IsDBNull(ordinalSpecGroupRuleID))
            {
                specElementRule.SpecGroupRuleID = reader.GetInt32(ordinalSpecGroupRuleID);
            }

            int ordinalSpecID = reader.GetOrdinal("SpecID");
            if (!reader.IsDBNull(ordinalSpecID))
            {
                specElementRule.SpecID = reader.GetInt32(ordinalSpecID);
            }

            int ordinalSpecElementID = reader.GetOrdinal("SpecElementID");
            if (!reader.IsDBNull(ordinalSpecElementID))
            {
                specElementRule.SpecElementID = reader.GetInt32(ordinalSpecElementID);
            }

            int ordinalDisplayOrder = reader.GetOrdinal("DisplayOrder");
            if (!reader.IsDBNull(ordinalDisplayOrder))
            {
                // Typed getters such as GetInt16 are not expected to convert, so DisplayOrder
                // should come back as a 16-bit column.
                specElementRule.DisplayOrder = reader.GetInt16(ordinalDisplayOrder);
            }

            int ordinalUpdateCondition = reader.GetOrdinal("UpdateCondition");
            if (!reader.IsDBNull(ordinalUpdateCondition))
            {
                specElementRule.UpdateCondition = reader.GetBoolean(ordinalUpdateCondition);
            }

            int ordinalUpdateComment = reader.GetOrdinal("UpdateComment");
            if (!reader.IsDBNull(ordinalUpdateComment))
            {
                specElementRule.UpdateComment = reader.GetBoolean(ordinalUpdateComment);
            }

            int ordinalFlags = reader.GetOrdinal("Flags");
            if (!reader.IsDBNull(ordinalFlags))
            {
                specElementRule.Flags = reader.GetInt32(ordinalFlags);
            }

            int ordinalCreatedBy = reader.GetOrdinal("CreatedBy");
            if (!reader.IsDBNull(ordinalCreatedBy))
            {
                // CreatedBy and LastUpdatedBy use GetString, so these columns must be text. A null
                // leaves the property untouched rather than writing an empty string.
                specElementRule.CreatedBy = reader.GetString(ordinalCreatedBy);
            }

            int ordinalCreatedOn = reader.GetOrdinal("CreatedOn");
            if (!reader.IsDBNull(ordinalCreatedOn))
            {
                specElementRule.CreatedOn = reader.GetDateTime(ordinalCreatedOn);
            }

            int ordinalLastUpdatedBy = reader.GetOrdinal("LastUpdatedBy");
            if (!reader.IsDBNull(ordinalLastUpdatedBy))
            {
                specElementRule.LastUpdatedBy = reader.GetString(ordinalLastUpdatedBy);
            }

            int ordinalLastUpdatedOn = reader.GetOrdinal("LastUpdatedOn");
            if (!reader.IsDBNull(ordinalLastUpdatedOn))
            {
                specElementRule.LastUpdatedOn = reader.GetDateTime(ordinalLastUpdatedOn);
            }

            return specElementRule;
        }
        #endregion
    }
}
