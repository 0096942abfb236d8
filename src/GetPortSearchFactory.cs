using BraveNor.LIMS.DAL.BusinessEntities;
using System;
using System.Data;

namespace BraveNor.LIMS.DAL.DataAccess
{
    /// <summary>
    /// Maps one row of the GetPortSearch result set to a Port. Each column must be present in the
    /// result, since GetOrdinal throws when a name is missing.
    /// </summary>
    internal class GetPortSearchFactory : IDomainObjectFactory<Port>
    {

        public Port Construct(IDataReader reader)
        {
            Port port = new Port();
            // RCount is read on every row alongside the port columns, so a paged search result
            // carries the count without a second query.
            int Ordinal = reader.GetOrdinal("RCount");
            // A NULL column leaves the property at its Port default instead of throwing from the
            // typed getter.
            if (!reader.IsDBNull(Ordinal))
                port.RCount = reader.GetInt32(Ordinal);
            int Ordinal1 = reader.GetOrdinal("PortID");
            if (!reader.IsDBNull(Ordinal1))
                port.PortID = reader.GetInt32(Ordinal1);
            int Ordinal2 = reader.GetOrdinal("PortType");
            if (!reader.IsDBNull(Ordinal2))
                port.PortType = reader.GetString(Ordinal2);
            int Ordinal3 = reader.GetOrdinal("PortName");
            if (!reader.IsDBNull(Ordinal3))
                port.PortName = reader.GetString(Ordinal3);
            int Ordinal4 = reader.GetOrdinal("Description");
            if (!reader.IsDBNull(Ordinal4))
                port.Description = reader.GetString(Ordinal4);
            int Ordinal5 = reader.GetOrdinal("Latitude");
            if (!reader.IsDBNull(Ordinal5))
                port.Latitude = reader.GetString(Ordinal5);
            int Ordinal6 = reader.GetOrdinal("Longitude");
            if (!reader.IsDBNull(Ordinal6))
                port.Longitude = reader.GetString(Ordinal6);
            int Ordinal7 = reader.GetOrdinal("ParentID");
            if (!reader.IsDBNull(Ordinal7))
                port.ParentID = reader.GetInt32(Ordinal7);
            int Ordinal8 = reader.GetOrdinal("Active");
            // GetBoolean requires a bit column; a numeric column here throws InvalidCastException.
            if (!reader.IsDBNull(Ordinal8))
                port.Active = reader.GetBoolean(Ordinal8);
            int Ordinal9 = reader.GetOrdinal("Flags");
            if (!reader.IsDBNull(Ordinal9))
                port.Flags = reader.GetInt32(Ordinal9);
            int Ordinal10 = reader.GetOrdinal("CreatedOn");
            if (!reader.IsDBNull(Ordinal10))
                port.CreatedOn = reader.GetDateTime(Ordinal10);
            int Ordinal11 = reader.GetOrdinal("CreatedBy");
            if (!reader.IsDBNull(Ordinal11))
                port.CreatedBy = reader.GetString(Ordinal11);
            int Ordinal12 = reader.GetOrdinal("LastUpdatedOn");
            if (!reader.IsDBNull(Ordinal12))
                port.LastUpdatedOn = reader.GetDateTime(Ordinal12);
            int Ordinal13 = reader.GetOrdinal("LastUpdatedBy");
            if (!reader.IsDBNull(Ordinal13))
                port.LastUpdatedBy = reader.GetString(Ordinal13);
            // Country is read only by the search mapping; the bulk mapping does not read it.
            int Ordinal14 = reader.GetOrdinal("Country");
            if (!reader.IsDBNull(Ordinal14))
                port.Country = reader.GetString(Ordinal14);
            return port;
        }

    }
}
