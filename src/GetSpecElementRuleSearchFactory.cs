/*
 * Builds one SpecElementRule from a row of the GetSpecElementRuleSearch result.
 * SpecElementRuleRepository.GetSpecElementRuleSearch pairs it with
 * GetSpecElementRuleSearchSelectionFactory, whose filter, paging and sort values shape the rows.
 * Construct reads the same twelve entity columns as the other row factories, plus RCount. It
 * copies each value only when it is not a database null.
 */
using BraveNor.LIMS.DAL.BusinessEntities;
using System.Data;

namespace BraveNor.LIMS.DAL.DataAccess
{
    internal class GetSpecElementRuleSearchFactory : IDomainObjectFactory<SpecElementRule>
    {
        #region Construct generated SelectionFactory

        /// <summary>
        /// Reads the current row only. Because every column is located by name, the search
        /// procedure's column order can change freely, but each named column must be present.
        /// </summary>
        public SpecElementRule Construct(IDataReader reader)
        {
            SpecElementRule specElementRule = new SpecElementRule();

            // Only this factory reads RCount, so the search result must carry an RCount column on
            // every row, unlike the single and by-IDs results. Its value lands in the entity's
            // RCount property.
            int ordinalRCount = reader.GetOrdinal("RCount");
            if (!reader.IsDBNull(ordinalRCount))
            {
                specElementRule.RCount = reader.GetInt32(ordinalRCount);
            }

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
                // GetInt16 matches the Int16 type the search command uses for its displayOrder
                // filter. The column and the filter therefore share the 16-bit range of -32768 to
                // 32767.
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
                // A null LastUpdatedBy or LastUpdatedOn leaves the property at its default rather
                // than writing a placeholder value.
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
