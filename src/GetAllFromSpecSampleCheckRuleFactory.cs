/*
 * Turns the reader's current row into a SpecSampleCheckRule. Each column is looked up by name,
 * database nulls are skipped, and each value is copied into the property of the same name using a
 * getter matched to the column's type. Nothing here advances the reader, so the caller moves to
 * each row and calls Construct once per row. Every column named below has to be present in the
 * result set, though its position there does not matter.
 */
namespace BraveNor.LIMS.DAL.DataAccess
{
    using System.Data;
    using BraveNor.LIMS.DAL.BusinessEntities;

    /// <summary>
    /// Constructs a SpecSampleCheckRule object from ADO.NET data reader.
    /// </summary>
    internal class GetAllFromSpecSampleCheckRuleFactory : IDomainObjectFactory<SpecSampleCheckRule>
    {
        /// <summary>
        /// Constructs a SpecSampleCheckRule object from ADO.NET data reader.
        /// </summary>
        /// <param name="reader">ADO.NET data reader. It must contain a row.</param>
        /// <returns>A SpecSampleCheckRule object.</returns>
        public SpecSampleCheckRule Construct(IDataReader reader)
        {
            // Properties whose column is null are never assigned, so they keep whatever value the
            // SpecSampleCheckRule constructor gives them.
            SpecSampleCheckRule specSampleCheckRule = new SpecSampleCheckRule();
            // One ordinal variable is reused for every column and is overwritten by GetOrdinal
            // before each read, so the starting zero is never used.
            int ordinal = 0;

            // GetOrdinal resolves by name, so reordering columns in the result set is harmless. If
            // a named column is absent, this call throws before any later column is read.
            ordinal = reader.GetOrdinal("SpecSampleCheckRuleID");
            // IsDBNull is checked first because the typed getters throw on a null value instead of
            // returning a default.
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
                // GetInt16 needs the column delivered as a 16-bit integer; the typed getters do
                // not convert, so an integer column of another width makes this read fail.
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

            ordinal = reader.GetOrdinal("Equation");
            if (!reader.IsDBNull(ordinal))
            {
                specSampleCheckRule.Equation = reader.GetString(ordinal);
            }

            ordinal = reader.GetOrdinal("Flags");
            if (!reader.IsDBNull(ordinal))
            {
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
                // A null CreatedOn column leaves the property unassigned rather than setting it to
                // some minimum date.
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

            ordinal = reader.GetOrdinal("Active");
            if (!reader.IsDBNull(ordinal))
            {
                // GetBoolean needs a boolean column such as a bit; an integer column would not be
                // converted.
                specSampleCheckRule.Active = reader.GetBoolean(ordinal);
            }
            // The entity is returned even if every column was null, in which case it holds only
            // its constructed defaults.
            return specSampleCheckRule;
        }
    }
}
