/*
 * Maps one row of the all-addresses result set onto a new BusinessEntities.Address, finding
 * columns by name so their position in the result set does not matter. Construct reads only the
 * row the reader is on now. The caller advances the reader and calls Construct once per row to
 * build the full set. A NULL in any column leaves that property at whatever the Address
 * constructor set.
 */
using System.Data;

using BraveNor.LIMS.DAL.BusinessEntities;
using Microsoft.Practices.EnterpriseLibrary.Data;

namespace BraveNor.LIMS.DAL.DataAccess
{
    /// <summary>
    /// Sealed and without fields, so a single instance can be shared across rows and calls.
    /// </summary>
    sealed class GetAllFromAddressFactory : IDomainObjectFactory<BusinessEntities.Address>
    {
        /// <summary>Constructs an instance of Address from a data reader.</summary>
        public BusinessEntities.Address Construct(IDataReader reader)
        {
            BusinessEntities.Address address = new BusinessEntities.Address();

            int ordinal;
            
            
            // Each name must exist in the procedure's result set. GetOrdinal throws for an unknown
            // column before the NULL check runs, which aborts the whole row, not just this
            // property.
            ordinal = reader.GetOrdinal("AddressID");
            if (!reader.IsDBNull(ordinal)) address.AddressID = reader.GetInt32(ordinal);
            
            ordinal = reader.GetOrdinal("Active");
            // Active is read with GetBoolean. The flag and ID columns that follow are read with
            // GetInt32.
            if (!reader.IsDBNull(ordinal)) address.Active = reader.GetBoolean(ordinal);
            
            ordinal = reader.GetOrdinal("AddressFlags");
            if (!reader.IsDBNull(ordinal)) address.AddressFlags = reader.GetInt32(ordinal);
            
            ordinal = reader.GetOrdinal("AddressLine1");
            if (!reader.IsDBNull(ordinal)) address.AddressLine1 = reader.GetString(ordinal);
            
            ordinal = reader.GetOrdinal("AddressLine2");
            if (!reader.IsDBNull(ordinal)) address.AddressLine2 = reader.GetString(ordinal);
            
            ordinal = reader.GetOrdinal("AddressLine3");
            if (!reader.IsDBNull(ordinal)) address.AddressLine3 = reader.GetString(ordinal);
            
            ordinal = reader.GetOrdinal("City");
            if (!reader.IsDBNull(ordinal)) address.City = reader.GetString(ordinal);
            
            ordinal = reader.GetOrdinal("Country");
            if (!reader.IsDBNull(ordinal)) address.Country = reader.GetString(ordinal);
            
            ordinal = reader.GetOrdinal("LocationID");
            if (!reader.IsDBNull(ordinal)) address.LocationID = reader.GetInt32(ordinal);
            
            ordinal = reader.GetOrdinal("LastUpdated");
            if (!reader.IsDBNull(ordinal)) address.LastUpdated = reader.GetDateTime(ordinal);
            
            ordinal = reader.GetOrdinal("LastUpdatedBy");
            if (!reader.IsDBNull(ordinal)) address.LastUpdatedBy = reader.GetString(ordinal);
            
            ordinal = reader.GetOrdinal("State");
            if (!reader.IsDBNull(ordinal)) address.State = reader.GetString(ordinal);
            
            ordinal = reader.GetOrdinal("PostalCode");
            if (!reader.IsDBNull(ordinal)) address.PostalCode = reader.GetString(ordinal);
            
            ordinal = reader.GetOrdinal("CreatedOn");
            if (!reader.IsDBNull(ordinal)) address.CreatedOn = reader.GetDateTime(ordinal);

            ordinal = reader.GetOrdinal("CreatedBy");
            if (!reader.IsDBNull(ordinal)) address.CreatedBy = reader.GetString(ordinal);
            
            ordinal = reader.GetOrdinal("ClientID");
            // Like the other integer columns, ClientID is assigned only when the value is not
            // NULL. Otherwise the property keeps the value construction gave it.
            if (!reader.IsDBNull(ordinal)) address.ClientID = reader.GetInt32(ordinal);
            
            ordinal = reader.GetOrdinal("BelongsTo");
            if (!reader.IsDBNull(ordinal)) address.BelongsTo = reader.GetString(ordinal);

            ordinal = reader.GetOrdinal("RecordID");
            if (!reader.IsDBNull(ordinal)) address.RecordID = reader.GetString(ordinal);
            
            ordinal = reader.GetOrdinal("Latitude");
            if (!reader.IsDBNull(ordinal)) address.Latitude = reader.GetString(ordinal);
            
            ordinal = reader.GetOrdinal("Longitude");
            if (!reader.IsDBNull(ordinal)) address.Longitude = reader.GetString(ordinal);
            
            // Always a new object, with nothing cached or reused between rows.
            return address;
        }
    }
}
