/*
 * Turns one row returned by the ProcessManyPortXML procedure into a Port, copying each named
 * column onto the matching property. Each column is found by name and skipped when DBNull, so the
 * property keeps its initial value. Otherwise it is read with a getter of the column's type.
 * Besides the stored Port fields, it reads ActionRequired as a string. Unlike the search row
 * reader, it reads neither RCount nor Country.
 */
using BraveNor.LIMS.DAL.BusinessEntities;
using System;
using System.Data;

namespace BraveNor.LIMS.DAL.DataAccess
{
    internal class ProcessManyPortXMLFactory : IDomainObjectFactory<Port>
    {

        /// <summary>
        /// Reads only the reader's current row, and the caller advances it. Every column named here
        /// must be in the result set, because GetOrdinal throws IndexOutOfRangeException for an
        /// unknown name.
        /// </summary>
        public Port Construct(IDataReader reader)
        {
            Port port = new Port();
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
            // ActionRequired is copied as a string, and its values are not interpreted here.
            int actionRequiredOrdinal = reader.GetOrdinal("ActionRequired");
            if (!reader.IsDBNull(actionRequiredOrdinal))
                port.ActionRequired = reader.GetString(actionRequiredOrdinal);
            return port;
        }

    }
}
