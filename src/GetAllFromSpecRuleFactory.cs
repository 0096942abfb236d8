/*
 * Turns the reader's current row into a SpecRule by copying fifteen columns by name into the
 * properties of the same name. Construct never calls Read, so the caller must already have placed
 * the reader on a row. Columns that hold database NULL are skipped rather than written.
 */
namespace BraveNor.LIMS.DAL.DataAccess
{
    using System;
    using System.Data;
    using BraveNor.LIMS.DAL.BusinessEntities;

    internal class GetAllFromSpecRuleFactory : IDomainObjectFactory<SpecRule>
    {
        #region IDomainObjectFactory<SpecRule> Members

        /// <summary>
        /// Each column is found with GetOrdinal before it is read, so the result depends on column
        /// names, not their order in the result set. A column missing from the result makes
        /// GetOrdinal throw instead of being skipped.
        /// </summary>
        public SpecRule Construct(IDataReader reader)
        {
            // A property whose column is NULL keeps whatever value a new SpecRule starts with. A
            // NULL Comment and a Comment that was never set therefore look the same to callers.
            SpecRule specRule = new SpecRule();

            int ordinal = reader.GetOrdinal("SpecRuleID");
            // The IsDBNull test must come before the typed getter, because calling GetInt32 on a
            // NULL field throws rather than returning a default.
            if (false == reader.IsDBNull(ordinal))
            {
                specRule.SpecRuleID = reader.GetInt32(ordinal);
            }
            ordinal = reader.GetOrdinal("SpecID");
            if (false == reader.IsDBNull(ordinal))
            {
                specRule.SpecID = reader.GetInt32(ordinal);
            }
            ordinal = reader.GetOrdinal("DisplayOrder");
            if (false == reader.IsDBNull(ordinal))
            {
                specRule.DisplayOrder = reader.GetInt32(ordinal);
            }
            ordinal = reader.GetOrdinal("Occurance");
            if (false == reader.IsDBNull(ordinal))
            {
                specRule.Occurance = reader.GetInt32(ordinal);
            }
            ordinal = reader.GetOrdinal("FieldName");
            if (false == reader.IsDBNull(ordinal))
            {
                specRule.FieldName = reader.GetString(ordinal);
            }
            ordinal = reader.GetOrdinal("Operator");
            if (false == reader.IsDBNull(ordinal))
            {
                specRule.Operator = reader.GetString(ordinal);
            }
            ordinal = reader.GetOrdinal("Operand");
            if (false == reader.IsDBNull(ordinal))
            {
                specRule.Operand = reader.GetString(ordinal);
            }
            ordinal = reader.GetOrdinal("Condition");
            if (false == reader.IsDBNull(ordinal))
            {
                specRule.Condition = reader.GetString(ordinal);
            }
            ordinal = reader.GetOrdinal("Comment");
            if (false == reader.IsDBNull(ordinal))
            {
                specRule.Comment = reader.GetString(ordinal);
            }
            ordinal = reader.GetOrdinal("Equation");
            if (false == reader.IsDBNull(ordinal))
            {
                specRule.Equation = reader.GetString(ordinal);
            }
            ordinal = reader.GetOrdinal("Flags");
            if (false == reader.IsDBNull(ordinal))
            {
                specRule.Flags = reader.GetInt32(ordinal);
            }
            ordinal = reader.GetOrdinal("CreatedBy");
            if (false == reader.IsDBNull(ordinal))
            {
                specRule.CreatedBy = reader.GetString(ordinal);
            }
            ordinal = reader.GetOrdinal("CreatedOn");
            if (false == reader.IsDBNull(ordinal))
            {
                specRule.CreatedOn = reader.GetDateTime(ordinal);
            }
            ordinal = reader.GetOrdinal("LastUpdatedBy");
            if (false == reader.IsDBNull(ordinal))
            {
                specRule.LastUpdatedBy = reader.GetString(ordinal);
            }
            ordinal = reader.GetOrdinal("LastUpdatedOn");
            if (false == reader.IsDBNull(ordinal))
            {
                specRule.LastUpdatedOn = reader.GetDateTime(ordinal);
            }

            // The object is returned even when every column was NULL.
            return specRule;
        }

        #endregion
    }
}
