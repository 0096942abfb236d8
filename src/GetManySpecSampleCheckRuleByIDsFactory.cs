/*
 * Builds one SpecSampleCheckRule from the reader's current row. Columns are read by name, any null
 * column leaves its property unset, and each value is read with the getter that matches its stored
 * type. Action and ActionType are read last, but since every lookup is by name that order has no
 * effect on the result. The caller advances the reader and calls Construct once per row.
 */
namespace BraveNor.LIMS.DAL.DataAccess
{
    using System.Data;
    using BraveNor.LIMS.DAL.BusinessEntities;

    /// <summary>
    /// Constructs a SpecSampleCheckRule objects from ADO.NET data reader.
    /// </summary>
    internal class GetManySpecSampleCheckRuleByIDsFactory : IDomainObjectFactory<SpecSampleCheckRule>
    {
        /// <summary>
        /// Constructs a SpecSampleCheckRule object from ADO.NET data reader.
        /// </summary>
        /// <param name="reader">ADO.NET data reader. It must contain a row.</param>
        /// <returns>A  SpecSampleCheckRule object.</returns>
        public SpecSampleCheckRule Construct(IDataReader reader)
        {
            // A fresh entity is made on each call, so entities returned for different rows never
            // share state.
            SpecSampleCheckRule specSampleCheckRule = new SpecSampleCheckRule();
            int ordinal = 0;

            // Each GetOrdinal call throws if the named column is absent, so the result set given
            // to this factory must include every column read here.
            ordinal = reader.GetOrdinal("SpecSampleCheckRuleID");
            if (!reader.IsDBNull(ordinal))
            {
                specSampleCheckRule.SpecSampleCheckRuleID = reader.GetInt32(ordinal);
            }

            ordinal = reader.GetOrdinal("SpecID");
            if (!reader.IsDBNull(ordinal))
            {
                specSampleCheckRule.SpecID = reader.GetInt32(ordinal);
            }

            ordinal = reader.GetOrdinal("DisplayOrder");
            if (!reader.IsDBNull(ordinal))
            {
                // DisplayOrder is read as a 16-bit integer; the column must come back with that
                // exact width because typed getters perform no conversion.
                specSampleCheckRule.DisplayOrder = reader.GetInt16(ordinal);
            }

            ordinal = reader.GetOrdinal("Occurance");
            if (!reader.IsDBNull(ordinal))
            {
                specSampleCheckRule.Occurance = reader.GetInt32(ordinal);
            }

            ordinal = reader.GetOrdinal("FieldName");
            if (!reader.IsDBNull(ordinal))
            {
                specSampleCheckRule.FieldName = reader.GetString(ordinal);
            }

            ordinal = reader.GetOrdinal("Operator");
            if (!reader.IsDBNull(ordinal))
            {
                specSampleCheckRule.Operator = reader.GetString(ordinal);
            }

            ordinal = reader.GetOrdinal("Operand");
            if (!reader.IsDBNull(ordinal))
            {
                specSampleCheckRule.Operand = reader.GetString(ordinal);
            }

            ordinal = reader.GetOrdinal("Condition");
            if (!reader.IsDBNull(ordinal))
            {
                specSampleCheckRule.Condition = reader.GetString(ordinal);
            }

            ordinal = reader.GetOrdinal("Comment");
            if (!reader.IsDBNull(ordinal))
            {
                specSampleCheckRule.Comment = reader.GetString(ordinal);
            }

            ordinal = reader.GetOrdinal("Equation");
            if (!reader.IsDBNull(ordinal))
            {
                specSampleCheckRule.Equation = reader.GetString(ordinal);
            }

            ordinal = reader.GetOrdinal("Flags");
            if (!reader.IsDBNull(ordinal))
            {
                // Flags is copied as a raw 32-bit integer without interpretation.
                specSampleCheckRule.Flags = reader.GetInt32(ordinal);
            }

            ordinal = reader.GetOrdinal("CreatedBy");
            if (!reader.IsDBNull(ordinal))
            {
                specSampleCheckRule.CreatedBy = reader.GetString(ordinal);
            }

            ordinal = reader.GetOrdinal("CreatedOn");
            if (!reader.IsDBNull(ordinal))
            {
                // Date columns go through GetDateTime, so they must arrive as date/time values
                // rather than text.
                specSampleCheckRule.CreatedOn = reader.GetDateTime(ordinal);
            }

            ordinal = reader.GetOrdinal("LastUpdatedBy");
            if (!reader.IsDBNull(ordinal))
            {
                specSampleCheckRule.LastUpdatedBy = reader.GetString(ordinal);
            }

            ordinal = reader.GetOrdinal("LastUpdatedOn");
            if (!reader.IsDBNull(ordinal))
            {
                specSampleCheckRule.LastUpdatedOn = reader.GetDateTime(ordinal);
            }

            // Reading Action after the audit columns is harmless because every lookup is by name,
            // not position.
            ordinal = reader.GetOrdinal("Action");
            if (!reader.IsDBNull(ordinal))
            {
                specSampleCheckRule.Action = reader.GetString(ordinal);
            }

            ordinal = reader.GetOrdinal("ActionType");
            if (!reader.IsDBNull(ordinal))
            {
                specSampleCheckRule.ActionType = reader.GetString(ordinal);
            }

            // Returns the populated entity; columns that were null leave their properties at the
            // constructor's defaults.
            return specSampleCheckRule;
        }
    }
}
