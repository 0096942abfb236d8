/*
 * Builds a SampleSpec from the current row of the result of the lookup by SampleSpecID. The
 * fifteen columns are read by name, so their order in the result set does not matter. Each value
 * is copied only when it is not database null. The caller positions the reader, because Construct
 * reads one row and never advances.
 */
using System;
using System.Text;
using BraveNor.LIMS.DAL.DataAccess.Generic;
using System.Data;
using BraveNor.LIMS.DAL.BusinessEntities;

namespace BraveNor.LIMS.DAL.DataAccess
{
    /// <summary>
    /// This class is stateless and sealed, so a single instance can be reused for every row.
    /// </summary>
    internal sealed class GetSampleSpecBySampleSpecIDFactory : IDomainObjectFactory<SampleSpec>
    {
        public BraveNor.LIMS.DAL.BusinessEntities.SampleSpec Construct(System.Data.IDataReader reader)
        {
            // The entity is created before any column is read, so a row of all nulls still yields
            // a non-null SampleSpec with default property values.
            SampleSpec sampleSpec = new SampleSpec();
            int ordinal;

            //Optional field check.
            ordinal = reader.GetOrdinal("SampleSpecID");
            // GetOrdinal runs on the line above before the null test. A column missing from the
            // result set throws IndexOutOfRangeException rather than being skipped as null.
            if (!(reader.IsDBNull(ordinal)))
            {
                // GetInt64 requires a 64-bit integer column; IDataReader getters do not widen or
                // convert, so a mismatch throws InvalidCastException.
                sampleSpec.SampleSpecID = reader.GetInt64(ordinal);
            }

            //Optional field check.
            ordinal = reader.GetOrdinal("SampleID");
            if (!(reader.IsDBNull(ordinal)))
            {
                sampleSpec.SampleID = reader.GetInt64(ordinal);
            }

            //Optional field check.
            ordinal = reader.GetOrdinal("SpecID");
            if (!(reader.IsDBNull(ordinal)))
            {
                // SpecID and SpecRuleID are fetched with GetInt32, so their columns must be 32-bit
                // integers.
                sampleSpec.SpecID = reader.GetInt32(ordinal);
            }

            //Optional field check.
            ordinal = reader.GetOrdinal("SpecVersionNo");
            if (!(reader.IsDBNull(ordinal)))
            {
                // This and the other text fields use GetString, which requires a character column;
                // a numeric column would throw instead of being converted to text.
                sampleSpec.SpecVersionNo = reader.GetString(ordinal);
            }

            //Optional field check.
            ordinal = reader.GetOrdinal("SpecName");
            if (!(reader.IsDBNull(ordinal)))
            {
                sampleSpec.SpecName = reader.GetString(ordinal);
            }

            //Optional field check.
            ordinal = reader.GetOrdinal("SpecRuleID");
            if (!(reader.IsDBNull(ordinal)))
            {
                sampleSpec.SpecRuleID = reader.GetInt32(ordinal);
            }

            //Optional field check.
            ordinal = reader.GetOrdinal("Condition");
            if (!(reader.IsDBNull(ordinal)))
            {
                sampleSpec.Condition = reader.GetString(ordinal);
            }

            //Optional field check.
            ordinal = reader.GetOrdinal("ConditionColour");
            if (!(reader.IsDBNull(ordinal)))
            {
                sampleSpec.ConditionColour = reader.GetString(ordinal);
            }

            //Optional field check.
            ordinal = reader.GetOrdinal("Comment");
            if (!(reader.IsDBNull(ordinal)))
            {
                sampleSpec.Comment = reader.GetString(ordinal);
            }

            //Optional field check.
            ordinal = reader.GetOrdinal("Reason");
            if (!(reader.IsDBNull(ordinal)))
            {
                sampleSpec.Reason = reader.GetString(ordinal);
            }

            //Optional field check.
            ordinal = reader.GetOrdinal("Flags");
            if (!(reader.IsDBNull(ordinal)))
            {
                sampleSpec.Flags = reader.GetInt32(ordinal);
            }

            //Optional field check.
            ordinal = reader.GetOrdinal("CreatedBy");
            if (!(reader.IsDBNull(ordinal)))
            {
                sampleSpec.CreatedBy = reader.GetString(ordinal);
            }

            //Optional field check.
            ordinal = reader.GetOrdinal("CreatedOn");
            if (!(reader.IsDBNull(ordinal)))
            {
                // The date columns are read with GetDateTime and stored unchanged.
                sampleSpec.CreatedOn = reader.GetDateTime(ordinal);
            }

            //Optional field check.
            ordinal = reader.GetOrdinal("LastUpdatedBy");
            if (!(reader.IsDBNull(ordinal)))
            {
                sampleSpec.LastUpdatedBy = reader.GetString(ordinal);
            }

            //Optional field check.
            ordinal = reader.GetOrdinal("LastUpdatedOn");
            if (!(reader.IsDBNull(ordinal)))
            {
                sampleSpec.LastUpdatedOn = reader.GetDateTime(ordinal);
            }

            // Only the single current row is turned into an entity; choosing between several rows
            // is left to the caller.
            return sampleSpec;
        }
    }
}
