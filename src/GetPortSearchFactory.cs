/*
 * Turns one row of the GetPortSearch result into a Port, copying each named column onto the
 * property of the same name. A column that is DBNull is skipped, so that property keeps its
 * initial value. Every other column is read with the getter matching its type. Besides the stored
 * Port fields, it also reads RCount and Country, which the insert and update commands never send.
 */
using BraveNor.LIMS.DAL.BusinessEntities;
using System;
using System.Data;

namespace BraveNor.LIMS.DAL.DataAccess
{
    internal class GetPortSearchFactory : IDomainObjectFactory<Port>
    {

        /// <summary>
        /// Reads only the row the reader is already on, and the caller advances it. GetOrdinal
        /// throws for a missing name, so a search procedure that drops RCount or Country from its
        /// select list breaks every call.
        /// </summary>
        public Port Construct(IDataReader reader)
        {
            Port port = new Port();
            int rCountOrdinal = reader.GetOrdinal("RCount");
            if (!reader.IsDBNull(rCountOrdinal))
                port.RCount = reader.GetInt32(rCountOrdinal);
            int portIDOrdinal = reader.GetOrdinal("PortID");
            if (!reader.IsDBNull(portIDOrdinal))
                port.PortID = reader.GetInt32(portIDOrdinal);
            int portTypeOrdinal = reader.GetOrdinal("PortType");
            if (!reader.IsDBNull(portTypeOrdinal))
                port.PortType = reader.GetString(portTypeOrdinal);
            int portNameOrdinal = reader.GetOrdinal("PortName");
            if (!reader.IsDBNull(portNameOrdinal))
                port.PortName = reader.GetString(portNameOrdinal);
            int descriptionOrdinal = reader.GetOrdinal("Description");
            if (!reader.IsDBNull(descriptionOrdinal))
                port.Description = reader.GetString(descriptionOrdinal);
            int latitudeOrdinal = reader.GetOrdinal("Latitude");
            // Latitude and Longitude are read as strings, not numbers. This matches the String
            // parameters that the insert, update and search commands send for them.
            if (!reader.IsDBNull(latitudeOrdinal))
                port.Latitude = reader.GetString(latitudeOrdinal);
            int longitudeOrdinal = reader.GetOrdinal("Longitude");
            if (!reader.IsDBNull(longitudeOrdinal))
                port.Longitude = reader.GetString(longitudeOrdinal);
            int parentIDOrdinal = reader.GetOrdinal("ParentID");
            if (!reader.IsDBNull(parentIDOrdinal))
                port.ParentID = reader.GetInt32(parentIDOrdinal);
            int activeOrdinal = reader.GetOrdinal("Active");
            if (!reader.IsDBNull(activeOrdinal))
                port.Active = reader.GetBoolean(activeOrdinal);
            int flagsOrdinal = reader.GetOrdinal("Flags");
            if (!reader.IsDBNull(flagsOrdinal))
                port.Flags = reader.GetInt32(flagsOrdinal);
            // The audit columns are read as DateTime and string. A NULL leaves the property unset
            // rather than substituting a default date or user.
            int createdOnOrdinal = reader.GetOrdinal("CreatedOn");
            if (!reader.IsDBNull(createdOnOrdinal))
                port.CreatedOn = reader.GetDateTime(createdOnOrdinal);
            int createdByOrdinal = reader.GetOrdinal("CreatedBy");
            if (!reader.IsDBNull(createdByOrdinal))
                port.CreatedBy = reader.GetString(createdByOrdinal);
            int lastUpdatedOnOrdinal = reader.GetOrdinal("LastUpdatedOn");
            if (!reader.IsDBNull(lastUpdatedOnOrdinal))
                port.LastUpdatedOn = reader.GetDateTime(lastUpdatedOnOrdinal);
            int lastUpdatedByOrdinal = reader.GetOrdinal("LastUpdatedBy");
            if (!reader.IsDBNull(lastUpdatedByOrdinal))
                port.LastUpdatedBy = reader.GetString(lastUpdatedByOrdinal);
            int countryOrdinal = reader.GetOrdinal("Country");
            if (!reader.IsDBNull(countryOrdinal))
                port.Country = reader.GetString(countryOrdinal);
            return port;
        }

    }
}
