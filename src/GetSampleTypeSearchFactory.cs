/*
 * Maps a row of the search result set to a SampleType. Besides the eleven columns read by the
 * lookup factories it reads RCount, so the search procedure's result set must also carry that
 * column or GetOrdinal fails. As in the other factories, each column is found by name and skipped
 * when DBNull, so its property keeps the default from the SampleType constructor.
 */
using System;
using System.Data;

using BraveNor.LIMS.DAL.BusinessEntities;
using Microsoft.Practices.EnterpriseLibrary.Data;

namespace BraveNor.LIMS.DAL.DataAccess
{
    internal class GetSampleTypeSearchFactory : IDomainObjectFactory<SampleType>
    {
        /// <summary>
        /// Does not move the reader, so it maps exactly the row the caller has positioned it on.
        /// </summary>
        public SampleType Construct(IDataReader reader)
        {
            var domainObject = new SampleType();

            // Holds the column position looked up by name just before each null test and read.
            Int32 ordinalPosition;

            

            // RCount is read as an Int32 into each row's SampleType when it is not DBNull.
            ordinalPosition = reader.GetOrdinal("RCount");

            if (!reader.IsDBNull(ordinalPosition))
            {
                domainObject.RCount = reader.GetInt32(ordinalPosition);
            }

            ordinalPosition = reader.GetOrdinal("SampleTypeID");

            if (!reader.IsDBNull(ordinalPosition))
            {
                domainObject.SampleTypeID = reader.GetInt32(ordinalPosition);
            }

            ordinalPosition = reader.GetOrdinal("LocationID");

            if (!reader.IsDBNull(ordinalPosition))
            {
                domainObject.LocationID = reader.GetInt32(ordinalPosition);
            }

            ordinalPosition = reader.GetOrdinal("SampleTypeName");

            if (!reader.IsDBNull(ordinalPosition))
            {
                domainObject.SampleTypeName = reader.GetString(ordinalPosition);
            }

            ordinalPosition = reader.GetOrdinal("SampleTypeDescription");

            if (!reader.IsDBNull(ordinalPosition))
            {
                domainObject.SampleTypeDescription = reader.GetString(ordinalPosition);
            }

            ordinalPosition = reader.GetOrdinal("Active");

            if (!reader.IsDBNull(ordinalPosition))
            {
                domainObject.Active = reader.GetBoolean(ordinalPosition);
            }

            ordinalPosition = reader.GetOrdinal("LastUpdatedOn");

            if (!reader.IsDBNull(ordinalPosition))
            {
                domainObject.LastUpdatedOn = reader.GetDateTime(ordinalPosition);
            }

            ordinalPosition = reader.GetOrdinal("LastUpdatedBy");

            if (!reader.IsDBNull(ordinalPosition))
            {
                domainObject.LastUpdatedBy = reader.GetString(ordinalPosition);
            }

            ordinalPosition = reader.GetOrdinal("CreatedOn");

            if (!reader.IsDBNull(ordinalPosition))
            {
                domainObject.CreatedOn = reader.GetDateTime(ordinalPosition);
            }

            ordinalPosition = reader.GetOrdinal("CreatedBy");

            if (!reader.IsDBNull(ordinalPosition))
            {
                domainObject.CreatedBy = reader.GetString(ordinalPosition);
            }
            
            // DivisionID needs a 16-bit integer column and Flags a 32-bit one; a mismatch makes
            // the typed getter fail.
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
            
            // Each call returns a new instance, so objects from different rows share no state.
            return domainObject;
        }
    }
}
