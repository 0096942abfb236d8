/*
 * Builds one PortToLocation entity from the current row of a data reader. For each of eight
 * columns it looks up the ordinal by name, then either skips the column when its value is database
 * null or reads it with a typed getter. A null column therefore leaves its property at whatever a
 * new PortToLocation holds.
 */
using BraveNor.LIMS.DAL.BusinessEntities;
using BraveNor.LIMS.DAL.DataAccess.Generic;

namespace BraveNor.LIMS.DAL.DataAccess
{
    internal class GetAllFromPortToLocationFactory : IDomainObjectFactory<PortToLocation>
    {
        /// <summary>
        /// Constructs a PortToLocation object.
        /// </summary>
        /// <param name="reader">IDataReader that will be used to retrieve all the values.</param>
        /// <returns>Returns a PortToLocation object.</returns>
        public PortToLocation Construct(System.Data.IDataReader reader)
        {
            PortToLocation portToLocation = new PortToLocation();

            // GetOrdinal is called for every column even when the value turns out to be null, so
            // the result set must contain all eight names. The typed getters do not convert, so
            // each column must already be int, datetime or string as read here.
            int ordinalOfPortToLocationIDField = reader.GetOrdinal("PortToLocationID");
            if (!reader.IsDBNull(ordinalOfPortToLocationIDField))
            {
                portToLocation.PortToLocationID = reader.GetInt32(ordinalOfPortToLocationIDField);
            }
            int ordinalOfPortIDField = reader.GetOrdinal("PortID");
            if (!reader.IsDBNull(ordinalOfPortIDField))
            {
                portToLocation.PortID = reader.GetInt32(ordinalOfPortIDField);
            }
            int ordinalOfLocationIDField = reader.GetOrdinal("LocationID");
            if (!reader.IsDBNull(ordinalOfLocationIDField))
            {
                portToLocation.LocationID = reader.GetInt32(ordinalOfLocationIDField);
            }
            int ordinalOfFlagsField = reader.GetOrdinal("Flags");
            if (!reader.IsDBNull(ordinalOfFlagsField))
            {
                portToLocation.Flags = reader.GetInt32(ordinalOfFlagsField);
            }
            int ordinalOfCreatedOnField = reader.GetOrdinal("CreatedOn");
            if (!reader.IsDBNull(ordinalOfCreatedOnField))
            {
                portToLocation.CreatedOn = reader.GetDateTime(ordinalOfCreatedOnField);
            }
            int ordinalOfCreatedByField = reader.GetOrdinal("CreatedBy");
            if (!reader.IsDBNull(ordinalOfCreatedByField))
            {
                portToLocation.CreatedBy = reader.GetString(ordinalOfCreatedByField);
            }
            int ordinalOfLastUpdatedOnField = reader.GetOrdinal("LastUpdatedOn");
            if (!reader.IsDBNull(ordinalOfLastUpdatedOnField))
            {
                portToLocation.LastUpdatedOn = reader.GetDateTime(ordinalOfLastUpdatedOnField);
            }
            int ordinalOfLastUpdatedByField = reader.GetOrdinal("LastUpdatedBy");
            if (!reader.IsDBNull(ordinalOfLastUpdatedByField))
            {
                portToLocation.LastUpdatedBy = reader.GetString(ordinalOfLastUpdatedByField);
            }
            // The reader is neither advanced nor closed here; its position and lifetime stay with
            // the caller.
            return portToLocation;
        }
    }
}
