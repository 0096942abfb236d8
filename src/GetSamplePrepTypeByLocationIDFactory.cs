/*
 * Maps one row returned by the GetSamplePrepTypeByLocationID procedure onto a new SamplePrepType.
 * Construct reads nine columns by name and copies each non-NULL value with a typed getter; a NULL
 * column is skipped. SamplePrepTypeRepository.GetSamplePrepTypeByLocationID passes this factory to
 * FindOne. It pairs it with the selection factory that adds the locationID parameter, so the rows
 * reaching here are those the procedure returns for that one location.
 */
using System;
using System.Data;
using BraveNor.LIMS.DAL.BusinessEntities;

namespace BraveNor.LIMS.DAL.DataAccess
{
    /// --------------------------------------------------------------------------------
    /// <summary>
    /// A factory class that construct data access objects specific for GetSamplePrepTypeByLocationID stored procedure
    /// </summary>
    /// --------------------------------------------------------------------------------
    internal sealed class GetSamplePrepTypeByLocationIDFactory : IDomainObjectFactory<SamplePrepType>
    {

        /// ----------------------------------------------------------------------------
        /// <summary>
        /// Constructs a new DAL's GetSamplePrepTypeByLocationID object
        /// </summary>
        /// 
        /// <param name="reader">The data to instantiate the new GetSamplePrepTypeByLocationID object from.</param>
        ///     
        /// <returns>An instance of a class that implements IDataAccess object.</returns>
        public SamplePrepType Construct(IDataReader reader)
        {
            // A new object is made per row; properties whose columns are NULL keep their
            // constructor values.
            SamplePrepType samplePrepType = new SamplePrepType();
            int ordinal;
            // Lookup is by column name, so a renamed or dropped column in the procedure's result
            // makes GetOrdinal throw rather than read the wrong field.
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
                // LocationID is read with GetInt32, so the column must be a 32-bit integer,
                // matching the DbType.Int32 used for the locationID parameter.
                samplePrepType.LocationID = reader.GetInt32(ordinal);
            }
            ordinal = reader.GetOrdinal("SamplePrepName");
            if (!reader.IsDBNull(ordinal))
            {
                samplePrepType.SamplePrepName = reader.GetString(ordinal);
            }
            ordinal = reader.GetOrdinal("SamplePrepTypeID");
            if (!reader.IsDBNull(ordinal))
            {
                samplePrepType.SamplePrepTypeID = reader.GetInt32(ordinal);
            }
            ordinal = reader.GetOrdinal("Active");
            if (!reader.IsDBNull(ordinal))
            {
                samplePrepType.Active = reader.GetBoolean(ordinal);
            }
            // Only the current row is read; advancing the reader is left to the caller.
            return samplePrepType;
        }
    }
}
