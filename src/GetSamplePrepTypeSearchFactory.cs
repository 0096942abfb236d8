/*
 * Turns one row of the GetSamplePrepTypeSearch result into a SamplePrepType. Construct looks up
 * nine columns by name, copies each value that is not database NULL with a typed getter, and
 * leaves the rest as the new object holds them. SamplePrepTypeRepository.GetSamplePrepTypeSearch
 * passes it to Find with GetSamplePrepTypeSearchSelectionFactory. That factory turns the search
 * identity's filter, paging and sort values into procedure parameters; none of those values are
 * seen here.
 */
using System;
using System.Data;
using BraveNor.LIMS.DAL.BusinessEntities;

namespace BraveNor.LIMS.DAL.DataAccess
{
    /// --------------------------------------------------------------------------------
    /// <summary>
    /// A factory class that construct data access objects specific for GetSamplePrepTypeSearch stored procedure
    /// </summary>
    /// --------------------------------------------------------------------------------
    internal class GetSamplePrepTypeSearchFactory : IDomainObjectFactory<SamplePrepType>
    {

        /// ----------------------------------------------------------------------------
        /// <summary>
        /// Constructs a new DAL's GetSamplePrepTypeSearch object
        /// </summary>
        /// 
        /// <param name="reader">The data to instantiate the new GetSamplePrepTypeSearch object from.</param>
        ///     
        /// <returns>An instance of a class that implements IDataAccess object.</returns>
        public SamplePrepType Construct(IDataReader reader)
        {
            // One fresh object per row, so values from a previous row cannot leak into this one.
            SamplePrepType samplePrepType = new SamplePrepType();
            int ordinal;
            // Name-based lookup lets the reads run in any order; GetOrdinal throws when the result
            // set lacks the column, and columns not named here are never read.
            ordinal = reader.GetOrdinal("SamplePrepTypeID");
            // Checked first because GetInt32 and the other getters throw on database NULL.
            if (!reader.IsDBNull(ordinal))
            {
                samplePrepType.SamplePrepTypeID = reader.GetInt32(ordinal);
            }
            ordinal = reader.GetOrdinal("SamplePrepName");
            if (!reader.IsDBNull(ordinal))
            {
                samplePrepType.SamplePrepName = reader.GetString(ordinal);
            }
            ordinal = reader.GetOrdinal("CreatedBy");
            if (!reader.IsDBNull(ordinal))
            {
                samplePrepType.CreatedBy = reader.GetString(ordinal);
            }
            ordinal = reader.GetOrdinal("CreatedOn");
            if (!reader.IsDBNull(ordinal))
            {
                samplePrepType.CreatedOn = reader.GetDateTime(ordinal);
            }
            ordinal = reader.GetOrdinal("Flags");
            if (!reader.IsDBNull(ordinal))
            {
                samplePrepType.Flags = reader.GetInt32(ordinal);
            }
            ordinal = reader.GetOrdinal("LastUpdatedBy");
            if (!reader.IsDBNull(ordinal))
            {
                samplePrepType.LastUpdatedBy = reader.GetString(ordinal);
            }
            ordinal = reader.GetOrdinal("LastUpdatedOn");
            if (!reader.IsDBNull(ordinal))
            {
                samplePrepType.LastUpdatedOn = reader.GetDateTime(ordinal);
            }
            ordinal = reader.GetOrdinal("LocationID");
            if (!reader.IsDBNull(ordinal))
            {
                samplePrepType.LocationID = reader.GetInt32(ordinal);
            }
            ordinal = reader.GetOrdinal("Active");
            if (!reader.IsDBNull(ordinal))
            {
                samplePrepType.Active = reader.GetBoolean(ordinal);
            }
            // Returned without advancing the reader.
            return samplePrepType;
        }
    }
}
