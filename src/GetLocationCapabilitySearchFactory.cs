/*
 * Turns one row of the location capability search result into a LocationCapability, copying eight
 * named columns and skipping any that are NULL. The repository's GetLocationCapabilitySearch
 * passes it to the base Find together with the search selection factory.
 */
namespace BraveNor.LIMS.DAL.DataAccess
{
    using System;
    using System.Data;
    using BraveNor.LIMS.DAL.BusinessEntities;

    internal class GetLocationCapabilitySearchFactory : IDomainObjectFactory<LocationCapability>
    {
        public LocationCapability Construct(IDataReader reader)
        {
            var locationCapability = new LocationCapability();
            // RCount is read from every row like any other column, so each returned entity carries
            // its own value. It is the one column here that the XML processing factory does not
            // read.
            var columnRCount = reader.GetOrdinal("RCount");
            if (!reader.IsDBNull(columnRCount))
            {
                locationCapability.RCount = reader.GetInt32(columnRCount);
            }
            var columnLocationCapabilityID = reader.GetOrdinal("LocationCapabilityID");
            if (!reader.IsDBNull(columnLocationCapabilityID))
            {
                locationCapability.LocationCapabilityID = reader.GetInt32(columnLocationCapabilityID);
            }
            var columnDivisionID = reader.GetOrdinal("DivisionID");
            if (!reader.IsDBNull(columnDivisionID))
            {
                // DivisionID is a 16-bit value, matching the Int16 parameter type used for
                // divisionID in the search, insert and update commands.
                locationCapability.DivisionID = reader.GetInt16(columnDivisionID);
            }
            var columnLocationID = reader.GetOrdinal("LocationID");
            if (!reader.IsDBNull(columnLocationID))
            {
                locationCapability.LocationID = reader.GetInt32(columnLocationID);
            }
            var columnDigestCode = reader.GetOrdinal("DigestCode");
            if (!reader.IsDBNull(columnDigestCode))
            {
                locationCapability.DigestCode = reader.GetString(columnDigestCode);
            }
            var columnFlags = reader.GetOrdinal("Flags");
            if (!reader.IsDBNull(columnFlags))
            {
                locationCapability.Flags = reader.GetInt32(columnFlags);
            }
            var columnCreatedOn = reader.GetOrdinal("CreatedOn");
            if (!reader.IsDBNull(columnCreatedOn))
            {
                locationCapability.CreatedOn = reader.GetDateTime(columnCreatedOn);
            }
            var columnCreatedBy = reader.GetOrdinal("CreatedBy");
            if (!reader.IsDBNull(columnCreatedBy))
            {
                locationCapability.CreatedBy = reader.GetString(columnCreatedBy);
            }
            return locationCapability;
        }
    }
}
