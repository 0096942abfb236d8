/*
 * Maps the current row of the GetSamplePrepTypeBySamplePrepTypeID result onto a new
 * SamplePrepType. It reads the same nine columns with the same NULL checks and getters as the
 * other SamplePrepType row factories, each column located by name.
 * SamplePrepTypeRepository.GetSamplePrepTypeBySamplePrepTypeID hands it to FindOne with the
 * selection factory that supplies the samplePrepTypeID parameter.
 */
using System;
using System.Data;
using BraveNor.LIMS.DAL.BusinessEntities;

namespace BraveNor.LIMS.DAL.DataAccess
{
    /// --------------------------------------------------------------------------------
    /// <summary>
    /// A factory class that construct data access objects specific for GetSamplePrepTypeBySamplePrepTypeID stored procedure
    /// </summary>
    /// --------------------------------------------------------------------------------
    internal sealed class GetSamplePrepTypeBySamplePrepTypeIDFactory : IDomainObjectFactory<SamplePrepType>
    {

        /// ----------------------------------------------------------------------------
        /// <summary>
        /// Constructs a new DAL's GetSamplePrepTypeBySamplePrepTypeID object
        /// </summary>
        /// 
        /// <param name="reader">The data to instantiate the new GetSamplePrepTypeBySamplePrepTypeID object from.</param>
        ///     
        /// <returns>An instance of a class that implements IDataAccess object.</returns>
        public SamplePrepType Construct(IDataReader reader)
        {
            // A new instance is made per call; a NULL column leaves its property as the
            // constructor set it.
            SamplePrepType samplePrepType = new SamplePrepType();
            int ordinal;
            // GetOrdinal finds the column by name, so the order below is free; a column absent
            // from the result makes it throw.
            ordinal = reader.GetOrdinal("CreatedBy");
            // A typed getter on a database NULL throws, hence the check before each read.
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
            ordinal = reader.GetOrdinal("SamplePrepName");
            if (!reader.IsDBNull(ordinal))
            {
                samplePrepType.SamplePrepName = reader.GetString(ordinal);
            }
            ordinal = reader.GetOrdinal("SamplePrepTypeID");
            if (!reader.IsDBNull(ordinal))
            {
                // SamplePrepTypeID is read as Int32, the same DbType the selection factory uses
                // for the samplePrepTypeID parameter, so the column must be a 32-bit integer.
                samplePrepType.SamplePrepTypeID = reader.GetInt32(ordinal);
            }
            ordinal = reader.GetOrdinal("Active");
            if (!reader.IsDBNull(ordinal))
            {
                samplePrepType.Active = reader.GetBoolean(ordinal);
            }
            // The reader is not moved; it must already be on a row when Construct is called.
            return samplePrepType;
        }
    }
}
