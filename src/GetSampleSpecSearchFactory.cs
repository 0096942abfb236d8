/*
 * Builds a SampleSpec from one row of the search procedure's result. The row carries RCount in
 * addition to the fifteen columns read by the other SampleSpec factories. Each column is looked up
 * by name and copied only when it is not database null. Construct reads only the current row, so
 * the caller advances the reader between calls.
 */
using System;
using System.Text;
using BraveNor.LIMS.DAL.DataAccess.Generic;
using System.Data;
using BraveNor.LIMS.DAL.BusinessEntities;

namespace BraveNor.LIMS.DAL.DataAccess
{
    /// <summary>
    /// Unlike the other SampleSpec builders, this one needs an RCount column. Using it on a result
    /// set without RCount throws at the first GetOrdinal.
    /// </summary>
    internal class GetSampleSpecSearchFactory : IDomainObjectFactory<SampleSpec>
    {
        public SampleSpec
        Construct(IDataReader reader)
        {
            SampleSpec sampleSpec = new SampleSpec();
            int ordinal;

            //Optional field check.
            ordinal = reader.GetOrdinal("RCount");
            // RCount is read first, but by name, so its position in the result set does not
            // matter. It must be a 32-bit integer.
            if (!(reader.IsDBNull(ordinal)))
            {
                sampleSpec.RCount = reader.GetInt32(ordinal);
            }

            //Optional field check.
            ordinal = reader.GetOrdinal("SampleSpecID");
            if (!(reader.IsDBNull(ordinal)))
            {
                // From here on the columns and getters match the non-search builders, so a SQL
                // type change must be mirrored in all three.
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
                // SpecID is 32-bit while SampleSpecID and SampleID are 64-bit, so each getter must
                // match its column's SQL type.
                sampleSpec.SpecID = reader.GetInt32(ordinal);
            }

            //Optional field check.
            ordinal = reader.GetOrdinal("SpecVersionNo");
            if (!(reader.IsDBNull(ordinal)))
            {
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
                // Flags is copied as a plain 32-bit integer.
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
                // A null LastUpdatedOn leaves the property at its default.
                sampleSpec.LastUpdatedOn = reader.GetDateTime(ordinal);
            }

            // One entity per row is returned; the caller gathers them into the page of results.
            return sampleSpec;
        }
    }
}
