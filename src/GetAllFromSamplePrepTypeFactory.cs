/*
 * Turns one row of the GetAllFromSamplePrepType result set into a SamplePrepType. Construct looks
 * up nine columns by name. It skips any column whose value is database NULL and copies the rest
 * with the typed getter that matches each property.
 * SamplePrepTypeRepository.GetAllFromSamplePrepType passes this factory to Find together with
 * GetAllFromSamplePrepTypeSelectionFactory, which builds the parameterless command whose rows
 * arrive here.
 */
using System;
using System.Data;
using BraveNor.LIMS.DAL.BusinessEntities;

namespace BraveNor.LIMS.DAL.DataAccess
{
    /// --------------------------------------------------------------------------------
    /// <summary>
    /// A factory class that construct data access objects specific for GetAllFromSamplePrepType stored procedure
    /// </summary>
    /// --------------------------------------------------------------------------------
    internal class GetAllFromSamplePrepTypeFactory : IDomainObjectFactory<SamplePrepType>
    {

        /// ----------------------------------------------------------------------------
        /// <summary>
        /// Constructs a new DAL's GetAllFromSamplePrepType object
        /// </summary>
        /// 
        /// <param name="reader">The data to instantiate the new GetAllFromSamplePrepType object from.</param>
        ///     
        /// <returns>An instance of a class that implements IDataAccess object.</returns>
        public SamplePrepType Construct(IDataReader reader)
        {
            // A fresh entity is made per call, so a property whose column is NULL keeps the value
            // the SamplePrepType constructor gives it rather than one from an earlier row.
            SamplePrepType samplePrepType = new SamplePrepType();
            int ordinal;
            // Columns are found by name, not position, so the procedure may return them in any
            // order; GetOrdinal throws if the result set has no column of that name.
            ordinal = reader.GetOrdinal("CreatedBy");
            // Calling a typed getter on a NULL value throws, so every column is checked first.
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
                samplePrepType.SamplePrepTypeID = reader.GetInt32(ordinal);
            }
            ordinal = reader.GetOrdinal("Active");
            if (!reader.IsDBNull(ordinal))
            {
                samplePrepType.Active = reader.GetBoolean(ordinal);
            }
            // The reader is read from but not advanced; it must already be positioned on a row.
            return samplePrepType;
        }
    }
}
