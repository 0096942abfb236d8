/*
 * Turns the current row of a data reader into a Location, reading each named column only when it
 * is not DB null and copying it with the getter that matches its stored type. Every listed column
 * has to be present in the result set, since GetOrdinal runs for each one whether or not the value
 * is null. Besides names and audit fields, the row supplies per-location settings such as a
 * connection string, a WCF string and a direct-call flag, which are copied as they stand.
 */
using System;

using BraveNor.LIMS.DAL.BusinessEntities;

namespace BraveNor.LIMS.DAL.DataAccess
{
    internal sealed class GetLocationsByLocationIDsFactory : IDomainObjectFactory<Location>
    {
        public Location Construct(System.Data.IDataReader reader)
        {
            Location sReturn = new Location();
            // Holds the ordinal of whichever column is being read; it is overwritten for each
            // field.
            int iIndex;

            iIndex = reader.GetOrdinal("Active");
            if (!reader.IsDBNull(iIndex))
            {
                sReturn.Active = reader.GetBoolean(iIndex);
            }
            iIndex = reader.GetOrdinal("AddressID");
            if (!reader.IsDBNull(iIndex))
            {
                sReturn.AddressID = reader.GetInt32(iIndex);
            }
            iIndex = reader.GetOrdinal("CreatedBy");
            if (!reader.IsDBNull(iIndex))
            {
                sReturn.CreatedBy = reader.GetString(iIndex);
            }
            iIndex = reader.GetOrdinal("CreatedOn");
            if (!reader.IsDBNull(iIndex))
            {
                // The DateTime value is cast to DateTime? for the nullable audit property; a null
                // column leaves it at its default.
                sReturn.CreatedOn = (DateTime?)reader.GetDateTime(iIndex);
            }
            iIndex = reader.GetOrdinal("Description");
            if (!reader.IsDBNull(iIndex))
            {
                sReturn.Description = reader.GetString(iIndex);
            }
            iIndex = reader.GetOrdinal("TimeZone");
            if (!reader.IsDBNull(iIndex))
            {
                sReturn.TimeZone = reader.GetString(iIndex);
            }
            iIndex = reader.GetOrdinal("Flags");
            if (!reader.IsDBNull(iIndex))
            {
                sReturn.Flags = reader.GetInt32(iIndex);
            }
            iIndex = reader.GetOrdinal("LastUpdatedBy");
            if (!reader.IsDBNull(iIndex))
            {
                sReturn.LastUpdatedBy = reader.GetString(iIndex);
            }
            iIndex = reader.GetOrdinal("LastUpdatedOn");
            if (!reader.IsDBNull(iIndex))
            {
                sReturn.LastUpdatedOn = (DateTime?)reader.GetDateTime(iIndex);
            }
            iIndex = reader.GetOrdinal("LocationID");
            if (!reader.IsDBNull(iIndex))
            {
                sReturn.LocationID = reader.GetInt32(iIndex);
            }
            iIndex = reader.GetOrdinal("LocationName");
            if (!reader.IsDBNull(iIndex))
            {
                sReturn.LocationName = reader.GetString(iIndex);
            }
            iIndex = reader.GetOrdinal("LocationAbbreviation");
            if (!reader.IsDBNull(iIndex))
            {
                sReturn.LocationAbbreviation = reader.GetString(iIndex);
            }
            iIndex = reader.GetOrdinal("CurrencyID");
            if (!reader.IsDBNull(iIndex))
            {
                // CurrencyID and GlobalCurrencyID are separate columns, each copied on its own as
                // a 32-bit integer.
                sReturn.CurrencyID = reader.GetInt32(iIndex);
            }
            iIndex = reader.GetOrdinal("GlobalCurrencyID");
            if (!reader.IsDBNull(iIndex))
            {
                sReturn.GlobalCurrencyID = reader.GetInt32(iIndex);
            }
            iIndex = reader.GetOrdinal("ConnectionString");
            if (!reader.IsDBNull(iIndex))
            {
                // ConnectionString and WCFString are copied verbatim; this method does not parse
                // or check them.
                sReturn.ConnectionString = reader.GetString(iIndex);
            }
            iIndex = reader.GetOrdinal("WCFString");
            if (!reader.IsDBNull(iIndex))
            {
                sReturn.WCFString = reader.GetString(iIndex);
            }
            iIndex = reader.GetOrdinal("IsDirectCall");
            if (!reader.IsDBNull(iIndex))
            {
                // IsDirectCall is a bit column read with GetBoolean.
                sReturn.IsDirectCall = reader.GetBoolean(iIndex);
            }
            iIndex = reader.GetOrdinal("DivisionID");
            if (!reader.IsDBNull(iIndex))
            {
                // DivisionID is read with GetInt16, so the column must hold a 16-bit integer; a
                // wider column type fails here.
                sReturn.DivisionID = reader.GetInt16(iIndex);
            }
            iIndex = reader.GetOrdinal("ResponsibleUnit");
            if (!reader.IsDBNull(iIndex))
            {
                sReturn.ResponsibleUnit = reader.GetString(iIndex);
            }
            // Columns that were null leave their properties as the new Location set them.
            return sReturn;
        }
    }
}
