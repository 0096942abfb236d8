/*
 * Turns each row returned by the batch-update procedure into a SamplesJobCrossStandardCalculation.
 * It reads ten columns by name and copies each only when it is not database null. The repository's
 * UpdateMany method discards the resulting entities, but Find still calls Construct for each
 * returned row, so every column named here must exist in that result.
 */
using System;
using System.Text;
using BraveNor.LIMS.DAL.DataAccess.Generic;
using System.Data;
using BraveNor.LIMS.DAL.BusinessEntities;

namespace BraveNor.LIMS.DAL.DataAccess
{
    /// <summary>
    /// The class holds no state, so one instance serves every row in the result.
    /// </summary>
    internal class UpdateManySamplesJobCrossStandardCalculationFactory : IDomainObjectFactory<SamplesJobCrossStandardCalculation>
    {
        public SamplesJobCrossStandardCalculation
        Construct(IDataReader reader)
        {
            // Unset properties keep the defaults of a new entity, because null columns are skipped
            // below.
            SamplesJobCrossStandardCalculation samplesJobCrossStandardCalculation = new SamplesJobCrossStandardCalculation();
            int ordinal;

            //Optional field check.
            ordinal = reader.GetOrdinal("SamplesJobCrossStandardCalculationID");
            // A column missing from the result makes GetOrdinal throw IndexOutOfRangeException,
            // even though null values are tolerated.
            if (!(reader.IsDBNull(ordinal)))
            {
                // All four ID columns are read with GetInt64 and must be 64-bit integers.
                samplesJobCrossStandardCalculation.SamplesJobCrossStandardCalculationID = reader.GetInt64(ordinal);
            }

            //Optional field check.
            ordinal = reader.GetOrdinal("CrossStandardCalculationTemplateID");
            if (!(reader.IsDBNull(ordinal)))
            {
                samplesJobCrossStandardCalculation.CrossStandardCalculationTemplateID = reader.GetInt64(ordinal);
            }

            //Optional field check.
            ordinal = reader.GetOrdinal("JobID");
            if (!(reader.IsDBNull(ordinal)))
            {
                samplesJobCrossStandardCalculation.JobID = reader.GetInt64(ordinal);
            }

            //Optional field check.
            ordinal = reader.GetOrdinal("SampleID");
            if (!(reader.IsDBNull(ordinal)))
            {
                samplesJobCrossStandardCalculation.SampleID = reader.GetInt64(ordinal);
            }

            //Optional field check.
            ordinal = reader.GetOrdinal("Flags");
            if (!(reader.IsDBNull(ordinal)))
            {
                // Flags and LocationID are 32-bit and use GetInt32, matching the Int32 parameters
                // the update factory sends.
                samplesJobCrossStandardCalculation.Flags = reader.GetInt32(ordinal);
            }

            //Optional field check.
            ordinal = reader.GetOrdinal("LocationID");
            if (!(reader.IsDBNull(ordinal)))
            {
                samplesJobCrossStandardCalculation.LocationID = reader.GetInt32(ordinal);
            }

            //Optional field check.
            ordinal = reader.GetOrdinal("CreatedBy");
            if (!(reader.IsDBNull(ordinal)))
            {
                samplesJobCrossStandardCalculation.CreatedBy = reader.GetString(ordinal);
            }

            //Optional field check.
            ordinal = reader.GetOrdinal("CreatedOn");
            if (!(reader.IsDBNull(ordinal)))
            {
                // Dates are copied unchanged by GetDateTime.
                samplesJobCrossStandardCalculation.CreatedOn = reader.GetDateTime(ordinal);
            }

            //Optional field check.
            ordinal = reader.GetOrdinal("LastUpdatedBy");
            if (!(reader.IsDBNull(ordinal)))
            {
                samplesJobCrossStandardCalculation.LastUpdatedBy = reader.GetString(ordinal);
            }

            //Optional field check.
            ordinal = reader.GetOrdinal("LastUpdatedOn");
            if (!(reader.IsDBNull(ordinal)))
            {
                samplesJobCrossStandardCalculation.LastUpdatedOn = reader.GetDateTime(ordinal);
            }

            // One entity per row; building the list from these is left to the caller.
            return samplesJobCrossStandardCalculation;
        }
    }
}
