/*
 * Builds one SpecElementRule from the current row returned for a single-ID lookup.
 * SpecElementRuleRepository.GetSpecElementRuleBySpecElementRuleID passes it to the base FindOne
 * together with GetSpecElementRuleBySpecElementRuleIDSelectionFactory. It reads the same twelve
 * columns, in the same way, as GetManySpecElementRuleByIDsFactory. Each column is looked up by
 * name and copied only when it is not null.
 */
using BraveNor.LIMS.DAL.BusinessEntities;
using System.Data;

namespace BraveNor.LIMS.DAL.DataAccess
{
    internal sealed class GetSpecElementRuleBySpecElementRuleIDFactory : IDomainObjectFactory<SpecElementRule>
    {
        #region Construct generated SelectionFactory

        /// <summary>
        /// Works on whatever row the reader is positioned on, so the caller must already have
        /// called Read. Properties whose column is null keep the defaults of a fresh
        /// SpecElementRule.
        /// </summary>
        public SpecElementRule Construct(IDataReader reader)
        {
            SpecElementRule specElementRule = new SpecElementRule();

            // Each ordinal is fetched by column name. If the procedure's result renames or drops a
            // column, GetOrdinal throws before any entity is returned.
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
                specElementRule.DisplayOrder = reader.GetInt16(ordinalDisplayOrder);
            }

            int ordinalUpdateCondition = reader.GetOrdinal("UpdateCondition");
            if (!reader.IsDBNull(ordinalUpdateCondition))
            {
                // UpdateCondition and UpdateComment are read with GetBoolean, so the procedure
                // must return them as boolean columns. A null leaves the property at its default.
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

            // The entity is returned even when every column was null, so a caller cannot tell an
            // all-null row from an untouched entity by the result alone.
            return specElementRule;
        }
        #endregion
    }
}
