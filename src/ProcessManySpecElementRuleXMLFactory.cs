/*
 * Builds one SpecElementRule from a row returned by the ProcessManySpecElementRuleXML procedure.
 * SpecElementRuleRepository.ProcessManySpecElementRuleXML pairs it with
 * ProcessManySpecElementRuleXMLSelectionFactory, which sends the caller's XML string. Each
 * returned row is read column by column into the entity, including an ActionRequired column that
 * no other row factory reads.
 */
using BraveNor.LIMS.DAL.BusinessEntities;
using System.Data;

namespace BraveNor.LIMS.DAL.DataAccess
{
    internal class ProcessManySpecElementRuleXMLFactory : IDomainObjectFactory<SpecElementRule>
    {
        #region Construct generated SelectionFactory

        /// <summary>
        /// Reads the current row only and leaves null columns at the defaults of a new
        /// SpecElementRule. A row with only an ID therefore yields an entity holding that ID and
        /// nothing else.
        /// </summary>
        public SpecElementRule Construct(IDataReader reader)
        {
            SpecElementRule specElementRule = new SpecElementRule();

            // Because each column is looked up by name, the procedure's result must contain all
            // thirteen columns read here. Any missing one makes GetOrdinal throw, and no entity is
            // returned.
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
                // DisplayOrder is read with GetInt16, matching the DbType.Int16 used for
                // displayOrder in the insert and search commands.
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
                specElementRule.LastUpdatedBy = reader.GetString(ordinalLastUpdatedBy);
            }

            int ordinalLastUpdatedOn = reader.GetOrdinal("LastUpdatedOn");
            if (!reader.IsDBNull(ordinalLastUpdatedOn))
            {
                specElementRule.LastUpdatedOn = reader.GetDateTime(ordinalLastUpdatedOn);
            }

            int ordinalActionRequired = reader.GetOrdinal("ActionRequired");
            if (!reader.IsDBNull(ordinalActionRequired))
            {
                // ActionRequired is read as a string into the property of the same name.
                // SpecElementRuleInsertFactory never sends it, so it appears only in this
                // procedure's output.
                specElementRule.ActionRequired = reader.GetString(ordinalActionRequired);
            }

            return specElementRule;
        }
        #endregion
    }
}
