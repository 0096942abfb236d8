/*
 * Builds one LocationCapability per row of the ProcessManyLocationCapabilityXML result, which the
 * repository runs through the base Find. It reads the same seven entity columns as the search
 * factory, without RCount, plus ActionRequired. NULL columns are skipped and leave the property
 * unset.
 */
namespace BraveNor.LIMS.DAL.DataAccess
{
    using System;
    using System.Data;
    using BraveNor.LIMS.DAL.BusinessEntities;

    internal class ProcessManyLocationCapabilityXMLFactory : IDomainObjectFactory<LocationCapability>
    {
        public LocationCapability Construct(IDataReader reader)
        {
            var locationCapability = new LocationCapability();
            var columnLocationCapabilityID = reader.GetOrdinal("LocationCapabilityID");
            if (!reader.IsDBNull(columnLocationCapabilityID))
            {
                locationCapability.LocationCapabilityID = reader.GetInt32(columnLocationCapabilityID);
            }
            var columnDivisionID = reader.GetOrdinal("DivisionID");
            if (!reader.IsDBNull(columnDivisionID))
            {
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
            // ActionRequired is read only by this factory among the LocationCapability factories,
            // so this procedure's result set must include it; GetOrdinal throws if the column is
            // missing.
            var columnActionRequired = reader.GetOrdinal("ActionRequired");
            if (!reader.IsDBNull(columnActionRequired))
            {
                locationCapability.ActionRequired = reader.GetString(columnActionRequired);
            }

            // A row whose columns are all NULL still yields a LocationCapability, with every
            // property at its initial value.
            return locationCapability;
        }
    }
}
