/*
 * Turns the current row of a data reader into a new SpecElementRuleComment by looking up each
 * column by name and copying it only when it is not DB null. A column that holds NULL is skipped,
 * so the matching property keeps whatever value the SpecElementRuleComment constructor gave it.
 * The method never calls Read, so the caller must position the reader on a row first and call
 * Construct once per row. Every lookup goes through GetOrdinal, so a result set that lacks any of
 * the fourteen named columns makes Construct fail rather than leave that property unset.
 */
using System;
using System.Data;
using BraveNor.LIMS.DAL.BusinessEntities;

namespace BraveNor.LIMS.DAL.DataAccess
{
    /// <summary>
    /// Constructs a SpecElementRuleComment object
    /// </summary>
        internal class GetAllFromSpecElementRuleCommentFactory : IDomainObjectFactory<SpecElementRuleComment>
    {
        #region IDomainObjectFactory Members
        /// <summary>
        /// Reads only the row the reader is already on and returns a fresh object each call, so
        /// nothing is shared between rows.
        /// </summary>
        public SpecElementRuleComment Construct(IDataReader reader)
        {
            SpecElementRuleComment specElementRuleComment = new SpecElementRuleComment();

            // Reused for every column; it holds the ordinal just looked up so that IsDBNull and
            // the typed getter read the same field.
            int fieldIndex;

            fieldIndex = reader.GetOrdinal("SpecElementRuleCommentID");
            if(!reader.IsDBNull(fieldIndex))
                specElementRuleComment.SpecElementRuleCommentID = reader.GetInt32(fieldIndex);

            fieldIndex = reader.GetOrdinal("SpecSubGroupRuleID");
            if (!reader.IsDBNull(fieldIndex))
                specElementRuleComment.SpecSubGroupRuleID = reader.GetInt32(fieldIndex);

            fieldIndex = reader.GetOrdinal("SpecGroupRuleID");
            if (!reader.IsDBNull(fieldIndex))
                specElementRuleComment.SpecGroupRuleID = reader.GetInt32(fieldIndex);

            fieldIndex = reader.GetOrdinal("SpecID");
            if (!reader.IsDBNull(fieldIndex))
                specElementRuleComment.SpecID = reader.GetInt32(fieldIndex);

            fieldIndex = reader.GetOrdinal("SpecElementRuleID");
            if (!reader.IsDBNull(fieldIndex))
                specElementRuleComment.SpecElementRuleID = reader.GetInt32(fieldIndex);

            // DisplayOrder is read as a 16-bit integer, unlike the 32-bit ID and Flags columns, so
            // a change to this column's type in the result set needs a matching change here.
            fieldIndex = reader.GetOrdinal("DisplayOrder");
            if (!reader.IsDBNull(fieldIndex))
                specElementRuleComment.DisplayOrder = reader.GetInt16(fieldIndex);

            fieldIndex = reader.GetOrdinal("Condition");
            if (!reader.IsDBNull(fieldIndex))
                specElementRuleComment.Condition = reader.GetString(fieldIndex);

            fieldIndex = reader.GetOrdinal("Comment");
            if (!reader.IsDBNull(fieldIndex))
                specElementRuleComment.Comment = reader.GetString(fieldIndex);

            fieldIndex = reader.GetOrdinal("ConditionColour");
            if (!reader.IsDBNull(fieldIndex))
                specElementRuleComment.ConditionColour = reader.GetString(fieldIndex);

            fieldIndex = reader.GetOrdinal("Flags");
            if (!reader.IsDBNull(fieldIndex))
                specElementRuleComment.Flags = reader.GetInt32(fieldIndex);

            fieldIndex = reader.GetOrdinal("CreatedBy");
            if (!reader.IsDBNull(fieldIndex))
                specElementRuleComment.CreatedBy = reader.GetString(fieldIndex);

            // The audit columns follow the same rule; a NULL CreatedOn or LastUpdatedOn leaves
            // that property as constructed.
            fieldIndex = reader.GetOrdinal("CreatedOn");
            if (!reader.IsDBNull(fieldIndex))
                specElementRuleComment.CreatedOn = reader.GetDateTime(fieldIndex);

            fieldIndex = reader.GetOrdinal("LastUpdatedBy");
            if (!reader.IsDBNull(fieldIndex))
                specElementRuleComment.LastUpdatedBy = reader.GetString(fieldIndex);

            fieldIndex = reader.GetOrdinal("LastUpdatedOn");
            if (!reader.IsDBNull(fieldIndex))
                specElementRuleComment.LastUpdatedOn = reader.GetDateTime(fieldIndex);

            return specElementRuleComment;
        }
        #endregion
   }
}
