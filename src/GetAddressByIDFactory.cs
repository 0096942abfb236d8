/*
 * Turns the reader's current row into a new BusinessEntities.Address for the by-ID lookup,
 * matching each column by name. The caller must already have moved the reader onto a row.
 * Construct never calls Read, closes or disposes the reader. A NULL column skips its assignment,
 * so that property keeps the value the new Address was given when constructed.
 */
using System.Data;

using BraveNor.LIMS.DAL.BusinessEntities;
using Microsoft.Practices.EnterpriseLibrary.Data;

namespace BraveNor.LIMS.DAL.DataAccess
{
    /// <summary>
    /// Holds no state, so one instance can build any number of rows, and each Construct call
    /// returns a separate Address.
    /// </summary>
    class GetAddressByIDFactory : IDomainObjectFactory<BusinessEntities.Address>
    {
        public BusinessEntities.Address Construct(IDataReader reader)
        {
            BusinessEntities.Address address = new BusinessEntities.Address();

            // Reused for every column: GetOrdinal turns the column name into its index, and that
            // index then serves both the IsDBNull test and the typed read.
            int ordinal;
            
            
            // GetOrdinal throws if the result set has no column of this name. Every column listed
            // below must therefore be present in the query's output, even when its value is NULL.
            ordinal = reader.GetOrdinal("AddressID");
            if (!reader.IsDBNull(ordinal)) address.AddressID = reader.GetInt32(ordinal);
            
            ordinal = reader.GetOrdinal("Active");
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
            // Date columns are read with GetDateTime. A NULL skips the assignment instead of
            // writing a placeholder date.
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
            if (!reader.IsDBNull(ordinal)) address.ClientID = reader.GetInt32(ordinal);
            
            ordinal = reader.GetOrdinal("BelongsTo");
            if (!reader.IsDBNull(ordinal)) address.BelongsTo = reader.GetString(ordinal);

            ordinal = reader.GetOrdinal("RecordID");
            if (!reader.IsDBNull(ordinal)) address.RecordID = reader.GetString(ordinal);
            
            ordinal = reader.GetOrdinal("Latitude");
            // Latitude and Longitude are read with GetString, so the properties receive text as
            // the query returns it, not parsed numbers.
            if (!reader.IsDBNull(ordinal)) address.Latitude = reader.GetString(ordinal);
            
            ordinal = reader.GetOrdinal("Longitude");
            if (!reader.IsDBNull(ordinal)) address.Longitude = reader.GetString(ordinal);
            
            // Returned even when every column was NULL, in which case it is just a freshly
            // constructed Address.
            return address;
        }
    }
}
