/*
 * Builds one SampleSpec from the row the data reader currently points at, for the procedure that
 * lists every sample spec. Construct looks up fifteen columns by name and copies a value only when
 * it is not database null. A null column leaves the property at whatever a new SampleSpec holds.
 * Construct never calls Read, so the caller must move the reader onto a row before each call and
 * calls it once per row.
 */
using System;
using System.Text;
using BraveNor.LIMS.DAL.DataAccess.Generic;
using System.Data;
using BraveNor.LIMS.DAL.BusinessEntities;

namespace BraveNor.LIMS.DAL.DataAccess
{
    /// <summary>
    /// The class has no fields, so one instance can build any number of rows, and nothing from one
    /// Construct call carries into the next.
    /// </summary>
    internal class GetAllFromSampleSpecFactory : IDomainObjectFactory<SampleSpec>
    {
        public SampleSpec
        Construct(IDataReader reader)
        {
            // Each call makes a new entity, so rows never share an instance, and a property
            // skipped below keeps its default.
            SampleSpec sampleSpec = new SampleSpec();
            int ordinal;

            //Optional field check.
            ordinal = reader.GetOrdinal("SampleSpecID");
            // GetOrdinal throws IndexOutOfRangeException when the result set has no column of that
            // name. Every name read here must be present in the row even when its value is null.
            if (!(reader.IsDBNull(ordinal)))
            {
                // IDataReader getters perform no conversion, so this column must come back as a
                // 64-bit integer; a 32-bit column here throws InvalidCastException.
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
                // SpecID is read as 32-bit while the two IDs above are 64-bit. Changing a column's
                // SQL type means changing the matching getter here.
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
                // The stored date and time is copied as the reader returns it, with no time-zone
                // adjustment.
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

            // If every column was null, the result cannot be told apart from a freshly constructed
            // SampleSpec.
            return sampleSpec;
        }
    }
}
