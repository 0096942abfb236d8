/*
 * Turns the current row of a reader into a new SampleType for the location-ID lookup. Construct
 * looks up each column by name, so the column order of the result set does not matter, but every
 * named column must be present. A column holding DBNull is skipped, leaving that property at
 * whatever the SampleType constructor set. The reader is never advanced here; the caller positions
 * it on a row before each call.
 */
using System;
using System.Data;

using BraveNor.LIMS.DAL.BusinessEntities;
using Microsoft.Practices.EnterpriseLibrary.Data;

namespace BraveNor.LIMS.DAL.DataAccess
{
    internal sealed class GetSampleTypeByLocationIDFactory : IDomainObjectFactory<SampleType>
    {
        /// <summary>
        /// Returns a fresh SampleType on each call, so objects built from different rows share no
        /// state.
        /// </summary>
        public SampleType Construct(IDataReader reader)
        {
            SampleType domainObject = new SampleType();
            // Reused for each column; GetOrdinal turns the name into a position just before each
            // null test and read.
            int ordinalPosition;

            ordinalPosition = reader.GetOrdinal("Active");

            // The null test has to come before the typed read, because the typed getters do not
            // return a default for a DBNull value.
            if (!reader.IsDBNull(ordinalPosition))
            {
                domainObject.Active = reader.GetBoolean(ordinalPosition);
            }

            ordinalPosition = reader.GetOrdinal("CreatedBy");

            if (!reader.IsDBNull(ordinalPosition))
            {
                domainObject.CreatedBy = reader.GetString(ordinalPosition);
            }

            ordinalPosition = reader.GetOrdinal("CreatedOn");

            if (!reader.IsDBNull(ordinalPosition))
            {
                domainObject.CreatedOn = reader.GetDateTime(ordinalPosition);
            }

            ordinalPosition = reader.GetOrdinal("LastUpdatedBy");

            if (!reader.IsDBNull(ordinalPosition))
            {
                domainObject.LastUpdatedBy = reader.GetString(ordinalPosition);
            }

            ordinalPosition = reader.GetOrdinal("LastUpdatedOn");

            if (!reader.IsDBNull(ordinalPosition))
            {
                domainObject.LastUpdatedOn = reader.GetDateTime(ordinalPosition);
            }

            ordinalPosition = reader.GetOrdinal("LocationID");

            if (!reader.IsDBNull(ordinalPosition))
            {
                domainObject.LocationID = reader.GetInt32(ordinalPosition);
            }

            ordinalPosition = reader.GetOrdinal("SampleTypeDescription");

            if (!reader.IsDBNull(ordinalPosition))
            {
                domainObject.SampleTypeDescription = reader.GetString(ordinalPosition);
            }

            ordinalPosition = reader.GetOrdinal("SampleTypeID");

            if (!reader.IsDBNull(ordinalPosition))
            {
                domainObject.SampleTypeID = reader.GetInt32(ordinalPosition);
            }

            ordinalPosition = reader.GetOrdinal("SampleTypeName");

            if (!reader.IsDBNull(ordinalPosition))
            {
                domainObject.SampleTypeName = reader.GetString(ordinalPosition);
            }
            
            // DivisionID is read as a 16-bit integer and Flags as a 32-bit one, so the result
            // set's column types have to match these getters.
            ordinalPosition = reader.GetOrdinal("DivisionID");

            if (!reader.IsDBNull(ordinalPosition))
            {
                domainObject.DivisionID = reader.GetInt16(ordinalPosition);
            }
            
            ordinalPosition = reader.GetOrdinal("Flags");

            if (!reader.IsDBNull(ordinalPosition))
            {
                domainObject.Flags = reader.GetInt32(ordinalPosition);
            }
            
            return domainObject;
        }
    }
}
