/*
 * Maps one row of a search result onto a new SamplesJobCrossStandardCalculation. Besides the ten
 * entity columns it also reads RCount, so it only fits result sets that carry that extra column.
 * Each column is found by name, skipped when NULL, and otherwise read with the getter for its
 * stored type. The caller positions the reader on a row; this method neither advances nor closes
 * it.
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
    internal class GetSamplesJobCrossStandardCalculationSearchFactory : IDomainObjectFactory<SamplesJobCrossStandardCalculation>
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
            
            // RCount is read first, as a 32-bit integer, and copied onto the same object as the
            // entity fields, so each mapped row carries its own RCount value.
            int ordinalRCount = reader.GetOrdinal("RCount");
            // A NULL RCount is skipped just like a NULL entity column, leaving the property as the
            // new object sets it.
            if (!reader.IsDBNull(ordinalRCount))
            {
                samplesJobCrossStandardCalculation.RCount = reader.GetInt32(ordinalRCount);
            }

            // From here on the mapping reads the ten entity columns, and GetOrdinal fails if any
            // of their names is missing from the result set.
            int ordinalSamplesJobCrossStandardCalculationID = reader.GetOrdinal("SamplesJobCrossStandardCalculationID");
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

			// Flags and LocationID are read as 32-bit values and the four identifiers above as
			// 64-bit, so the result columns must have matching types.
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

			// For example a row with CreatedOn set and LastUpdatedOn NULL assigns only CreatedOn
			// of the two dates.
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

					        
            // Properties whose columns were NULL keep their initial values on the returned object.
            return samplesJobCrossStandardCalculation;
        }
    }
}
