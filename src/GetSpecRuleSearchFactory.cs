/*
 * Converts the current row of a search result into a SpecRule. Columns are read by name, database
 * nulls are ignored, and the typed getters must match each column's type. Besides the rule's own
 * columns it reads RCount, which every row given to this factory must carry. The caller positions
 * the reader; Construct only reads from it.
 */
namespace BraveNor.LIMS.DAL.DataAccess
{
    using System.Data;
    using BraveNor.LIMS.DAL.BusinessEntities;

    /// <summary>
    /// Constructs a SpecRule object from ADO.NET data reader.
    /// </summary>
    internal class GetSpecRuleSearchFactory : IDomainObjectFactory<SpecRule>
    {
        /// <summary>
        /// Constructs a SpecRule object from ADO.NET data reader.
        /// </summary>
        /// <param name="reader">ADO.NET data reader. It must contain a row.</param>
        /// <returns>A SpecRule object.</returns>
        public SpecRule Construct(IDataReader reader)
        {
            // Null columns leave properties unassigned, so those values come from the SpecRule
            // constructor.
            SpecRule specRule = new SpecRule();
            int ordinal = 0;

            // RCount is read first, but because all lookups are by name its position in the result
            // set is irrelevant. GetOrdinal throws if the column is absent.
            ordinal = reader.GetOrdinal("RCount");
            if (!reader.IsDBNull(ordinal))
            {
                specRule.RCount = reader.GetInt32(ordinal);
            }

            ordinal = reader.GetOrdinal("SpecRuleID");
            if (!reader.IsDBNull(ordinal))
            {
                specRule.SpecRuleID = reader.GetInt32(ordinal);
            }

            ordinal = reader.GetOrdinal("SpecID");
            if (!reader.IsDBNull(ordinal))
            {
                specRule.SpecID = reader.GetInt32(ordinal);
            }

            ordinal = reader.GetOrdinal("DisplayOrder");
            if (!reader.IsDBNull(ordinal))
            {
                // DisplayOrder is read here with GetInt32, so the search result must supply it as
                // a 32-bit integer. The SpecSampleCheckRule factories, by contrast, read their
                // DisplayOrder column as 16-bit.
                specRule.DisplayOrder = reader.GetInt32(ordinal);
            }

            ordinal = reader.GetOrdinal("Occurance");
            if (!reader.IsDBNull(ordinal))
            {
                specRule.Occurance = reader.GetInt32(ordinal);
            }

            ordinal = reader.GetOrdinal("FieldName");
            if (!reader.IsDBNull(ordinal))
            {
                specRule.FieldName = reader.GetString(ordinal);
            }

            ordinal = reader.GetOrdinal("Operator");
            if (!reader.IsDBNull(ordinal))
            {
                specRule.Operator = reader.GetString(ordinal);
            }

            ordinal = reader.GetOrdinal("Operand");
            if (!reader.IsDBNull(ordinal))
            {
                specRule.Operand = reader.GetString(ordinal);
            }

            ordinal = reader.GetOrdinal("Condition");
            if (!reader.IsDBNull(ordinal))
            {
                specRule.Condition = reader.GetString(ordinal);
            }

            ordinal = reader.GetOrdinal("Comment");
            if (!reader.IsDBNull(ordinal))
            {
                specRule.Comment = reader.GetString(ordinal);
            }

            ordinal = reader.GetOrdinal("Equation");
            if (!reader.IsDBNull(ordinal))
            {
                specRule.Equation = reader.GetString(ordinal);
            }

            ordinal = reader.GetOrdinal("Flags");
            if (!reader.IsDBNull(ordinal))
            {
                // Flags is copied as a raw integer without interpretation.
                specRule.Flags = reader.GetInt32(ordinal);
            }

            ordinal = reader.GetOrdinal("CreatedBy");
            if (!reader.IsDBNull(ordinal))
            {
                specRule.CreatedBy = reader.GetString(ordinal);
            }

            ordinal = reader.GetOrdinal("CreatedOn");
            if (!reader.IsDBNull(ordinal))
            {
                specRule.CreatedOn = reader.GetDateTime(ordinal);
            }

            ordinal = reader.GetOrdinal("LastUpdatedBy");
            if (!reader.IsDBNull(ordinal))
            {
                specRule.LastUpdatedBy = reader.GetString(ordinal);
            }

            ordinal = reader.GetOrdinal("LastUpdatedOn");
            if (!reader.IsDBNull(ordinal))
            {
                specRule.LastUpdatedOn = reader.GetDateTime(ordinal);
            }

            // The entity is returned even when only some columns had values.
            return specRule;
        }
    }
}
