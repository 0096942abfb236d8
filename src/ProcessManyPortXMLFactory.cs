using BraveNor.LIMS.DAL.BusinessEntities;
using System;
using System.Data;

namespace BraveNor.LIMS.DAL.DataAccess
{
    /// <summary>
    /// Maps one ProcessManyPortXML result row to a Port, including the ActionRequired column from
    /// the procedure.
    /// </summary>
    internal class ProcessManyPortXMLFactory : IDomainObjectFactory<Port>
    {

        /// <summary>
        /// Every listed column must exist in the result, because GetOrdinal throws on a missing
        /// name.
        /// </summary>
        public Port Construct(IDataReader reader)
        {
            Port port = new Port();
            int Ordinal = reader.GetOrdinal("PortID");
            // NULL columns leave the Port defaults in place.
            if (!reader.IsDBNull(Ordinal))
                port.PortID = reader.GetInt32(Ordinal);
            int Ordinal1 = reader.GetOrdinal("PortType");
            if (!reader.IsDBNull(Ordinal1))
                port.PortType = reader.GetString(Ordinal1);
            int Ordinal2 = reader.GetOrdinal("PortName");
            if (!reader.IsDBNull(Ordinal2))
                port.PortName = reader.GetString(Ordinal2);
            int Ordinal3 = reader.GetOrdinal("Description");
            if (!reader.IsDBNull(Ordinal3))
                port.Description = reader.GetString(Ordinal3);
            int Ordinal4 = reader.GetOrdinal("Latitude");
            if (!reader.IsDBNull(Ordinal4))
                port.Latitude = reader.GetString(Ordinal4);
            int Ordinal5 = reader.GetOrdinal("Longitude");
            if (!reader.IsDBNull(Ordinal5))
                port.Longitude = reader.GetString(Ordinal5);
            int Ordinal6 = reader.GetOrdinal("ParentID");
            if (!reader.IsDBNull(Ordinal6))
                port.ParentID = reader.GetInt32(Ordinal6);
            int Ordinal7 = reader.GetOrdinal("Active");
            if (!reader.IsDBNull(Ordinal7))
                port.Active = reader.GetBoolean(Ordinal7);
            int Ordinal8 = reader.GetOrdinal("Flags");
            if (!reader.IsDBNull(Ordinal8))
                port.Flags = reader.GetInt32(Ordinal8);
            int Ordinal9 = reader.GetOrdinal("CreatedOn");
            if (!reader.IsDBNull(Ordinal9))
                port.CreatedOn = reader.GetDateTime(Ordinal9);
            int Ordinal10 = reader.GetOrdinal("CreatedBy");
            if (!reader.IsDBNull(Ordinal10))
                port.CreatedBy = reader.GetString(Ordinal10);
            int Ordinal11 = reader.GetOrdinal("LastUpdatedOn");
            if (!reader.IsDBNull(Ordinal11))
                port.LastUpdatedOn = reader.GetDateTime(Ordinal11);
            int Ordinal12 = reader.GetOrdinal("LastUpdatedBy");
            if (!reader.IsDBNull(Ordinal12))
                port.LastUpdatedBy = reader.GetString(Ordinal12);
            // ActionRequired is read only from the bulk result, not from the search result.
            int Ordinal13 = reader.GetOrdinal("ActionRequired");
            if (!reader.IsDBNull(Ordinal13))
                port.ActionRequired = reader.GetString(Ordinal13);
            return port;
        }

    }
}
