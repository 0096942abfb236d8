/*
 * Turns the current row of a data reader into a new SamplesJobCrossStandardCalculation, one column
 * at a time. Each column is found by name, checked for database NULL, and only then read with the
 * getter for its stored type, so a NULL column leaves the matching property as the new object sets
 * it. The caller owns the reader and must already have moved it onto a row; Construct never
 * advances it, so one call maps exactly one row.
 */
namespace BraveNor.LIMS.DAL.DataAccess
{
    using System;
    using System.Data;
    using BraveNor.LIMS.DAL.BusinessEntities;
    using BraveNor.LIMS.DAL.DataAccess.Generic;

    /// <summary> 
    /// Factory to construct domain objects of type <see cref="SamplesJobCrossStandardCalculation"/> from <see cref="IDataReader"/> result sets.
    /// </summary>
    internal class GetAllFromSamplesJobCrossStandardCalculationFactory : IDomainObjectFactory<SamplesJobCrossStandardCalculation>
    {
        /// <summary>
        /// * Creates an instance of <see cref="SamplesJobCrossStandardCalculation"/> out of the current row in the reader
        /// * Uses integer indexes for better performance. 
        /// </summary>
        /// <param name="reader">Reader having a result row.</param>
        /// <returns>Instance of <see cref="SamplesJobCrossStandardCalculation"/>.</returns>
        public SamplesJobCrossStandardCalculation Construct(IDataReader reader)
        {
            var samplesJobCrossStandardCalculation = new SamplesJobCrossStandardCalculation();
            
            // Ordinals are looked up by column name on every call, so the result set must hold
            // each of these ten columns under exactly these names, or GetOrdinal fails before any
            // value is read.
            int ordinalSamplesJobCrossStandardCalculationID = reader.GetOrdinal("SamplesJobCrossStandardCalculationID");
            // Reading a typed value from a NULL column fails, so this guard is what lets a row
            // with, say, SampleID NULL still map: that property is skipped while the others are
            // filled.
            if (!reader.IsDBNull(ordinalSamplesJobCrossStandardCalculationID))
            {
                samplesJobCrossStandardCalculation.SamplesJobCrossStandardCalculationID = reader.GetInt64(ordinalSamplesJobCrossStandardCalculationID);
            }

			int ordinalCrossStandardCalculationTemplateID = reader.GetOrdinal("CrossStandardCalculationTemplateID");
            if (!reader.IsDBNull(ordinalCrossStandardCalculationTemplateID))
            {
                samplesJobCrossStandardCalculation.CrossStandardCalculationTemplateID = reader.GetInt64(ordinalCrossStandardCalculationTemplateID);
            }

			int ordinalJobID = reader.GetOrdinal("JobID");
            if (!reader.IsDBNull(ordinalJobID))
            {
                samplesJobCrossStandardCalculation.JobID = reader.GetInt64(ordinalJobID);
            }

			int ordinalSampleID = reader.GetOrdinal("SampleID");
            if (!reader.IsDBNull(ordinalSampleID))
            {
                samplesJobCrossStandardCalculation.SampleID = reader.GetInt64(ordinalSampleID);
            }

			// Flags and LocationID are read as 32-bit integers while the four IDs above are
			// 64-bit, so the stored column types must match these getters.
			int ordinalFlags = reader.GetOrdinal("Flags");
            if (!reader.IsDBNull(ordinalFlags))
            {
                samplesJobCrossStandardCalculation.Flags = reader.GetInt32(ordinalFlags);
            }

			int ordinalLocationID = reader.GetOrdinal("LocationID");
            if (!reader.IsDBNull(ordinalLocationID))
            {
                samplesJobCrossStandardCalculation.LocationID = reader.GetInt32(ordinalLocationID);
            }

			int ordinalCreatedBy = reader.GetOrdinal("CreatedBy");
            if (!reader.IsDBNull(ordinalCreatedBy))
            {
                samplesJobCrossStandardCalculation.CreatedBy = reader.GetString(ordinalCreatedBy);
            }

			// A row where CreatedOn and LastUpdatedOn are both NULL returns an object whose two
			// dates are never assigned here.
			int ordinalCreatedOn = reader.GetOrdinal("CreatedOn");
            if (!reader.IsDBNull(ordinalCreatedOn))
            {
                samplesJobCrossStandardCalculation.CreatedOn = reader.GetDateTime(ordinalCreatedOn);
            }

			int ordinalLastUpdatedBy = reader.GetOrdinal("LastUpdatedBy");
            if (!reader.IsDBNull(ordinalLastUpdatedBy))
            {
                samplesJobCrossStandardCalculation.LastUpdatedBy = reader.GetString(ordinalLastUpdatedBy);
            }

			int ordinalLastUpdatedOn = reader.GetOrdinal("LastUpdatedOn");
            if (!reader.IsDBNull(ordinalLastUpdatedOn))
            {
                samplesJobCrossStandardCalculation.LastUpdatedOn = reader.GetDateTime(ordinalLastUpdatedOn);
            }

					        
            // The same new object is returned for every call; nothing is cached between rows.
            return samplesJobCrossStandardCalculation;
        }
    }
}
