/*
 * Builds one SampleType from the current row of a data reader, reading eleven columns by name.
 * Each column is checked for database NULL before its typed getter runs, so a NULL leaves the
 * matching property as the new object holds it. The getters fix the column types the result set
 * must have: Int32 for SampleTypeID, LocationID and Flags, Int16 for DivisionID, String for the
 * name, description and user fields, DateTime for the two timestamps and Boolean for Active.
 */
using System;
using System.Data;
using BraveNor.LIMS.DAL.BusinessEntities;

namespace BraveNor.LIMS.DAL.DataAccess
{
    /// --------------------------------------------------------------------------------
    /// <summary>
    /// A factory class that construct data access objects specific for GetAllFromSampleType stored procedure
    /// </summary>
    /// --------------------------------------------------------------------------------
    internal class GetAllFromSampleTypeFactory : IDomainObjectFactory<SampleType>
    {

        /// ----------------------------------------------------------------------------
        /// <summary>
        /// Constructs a new DAL's GetAllFromSampleType object
        /// </summary>
        /// 
        /// <param name="reader">The data to instantiate the new GetAllFromSampleType object from.</param>
        ///     
        /// <returns>An instance of a class that implements IDataAccess object.</returns>
        public SampleType Construct(IDataReader reader)
        {
            // A new object is created per call, so no values carry over between rows.
            SampleType sampleType = new SampleType();
            int ordinal;
            // GetOrdinal matches by column name, so the order of the reads below need not follow
            // the order of the result set; a missing column makes it throw.
            ordinal = reader.GetOrdinal("SampleTypeID");
            if (!reader.IsDBNull(ordinal))
            {
                sampleType.SampleTypeID = reader.GetInt32(ordinal);
            }
            ordinal = reader.GetOrdinal("LocationID");
            if (!reader.IsDBNull(ordinal))
            {
                sampleType.LocationID = reader.GetInt32(ordinal);
            }
            ordinal = reader.GetOrdinal("SampleTypeName");
            if (!reader.IsDBNull(ordinal))
            {
                sampleType.SampleTypeName = reader.GetString(ordinal);
            }
            ordinal = reader.GetOrdinal("SampleTypeDescription");
            if (!reader.IsDBNull(ordinal))
            {
                sampleType.SampleTypeDescription = reader.GetString(ordinal);
            }
            ordinal = reader.GetOrdinal("Active");
            if (!reader.IsDBNull(ordinal))
            {
                sampleType.Active = reader.GetBoolean(ordinal);
            }
            ordinal = reader.GetOrdinal("LastUpdatedOn");
            if (!reader.IsDBNull(ordinal))
            {
                sampleType.LastUpdatedOn = reader.GetDateTime(ordinal);
            }
            ordinal = reader.GetOrdinal("LastUpdatedBy");
            if (!reader.IsDBNull(ordinal))
            {
                sampleType.LastUpdatedBy = reader.GetString(ordinal);
            }
            ordinal = reader.GetOrdinal("CreatedOn");
            if (!reader.IsDBNull(ordinal))
            {
                sampleType.CreatedOn = reader.GetDateTime(ordinal);
            }
            ordinal = reader.GetOrdinal("CreatedBy");
            if (!reader.IsDBNull(ordinal))
            {
                sampleType.CreatedBy = reader.GetString(ordinal);
            }
            ordinal = reader.GetOrdinal("DivisionID");
            if (!reader.IsDBNull(ordinal))
            {
                // GetInt16 performs no widening or narrowing, so DivisionID must come back as a
                // 16-bit integer column; a 32-bit column here would make the call throw.
                sampleType.DivisionID = reader.GetInt16(ordinal);
            }
            ordinal = reader.GetOrdinal("Flags");
            if (!reader.IsDBNull(ordinal))
            {
                sampleType.Flags = reader.GetInt32(ordinal);
            }
            // Returns the populated entity; the reader's position is unchanged.
            return sampleType;
        }
    }
}
