/*
 * Converts each row returned by the GetFleetSearch procedure into a Fleet. It follows the same
 * per-column pattern as the other Fleet reader factories, with name-based lookup and DBNull
 * skipping. It also first reads an extra RCount column that only this factory expects.
 */
using System;
using System.Data;
using BraveNor.LIMS.DAL.BusinessEntities;


namespace BraveNor.LIMS.DAL.DataAccess
{
    internal class GetFleetSearchFactory : IDomainObjectFactory<Fleet>
    {
        /// <summary>
        /// Called with the reader already on a row; one call uses that row's values and returns a
        /// new Fleet without moving the reader.
        /// </summary>
        public Fleet Construct(IDataReader reader)
        {
            Fleet fleet = new Fleet();
            // RCount is read before the entity columns, but since every lookup is by name the
            // procedure may return it in any position. It must still be present, because
            // GetOrdinal throws for an unknown column name.
            int RCountIndex =  reader.GetOrdinal("RCount");
            if(!reader.IsDBNull(RCountIndex))
            {
                // A DBNull RCount leaves the property as the new Fleet has it rather than storing
                // zero.
                fleet.RCount = reader.GetInt32(RCountIndex);
            }
            int FleetIDIndex =  reader.GetOrdinal("FleetID");
            if(!reader.IsDBNull(FleetIDIndex))
            {
                fleet.FleetID = reader.GetInt32(FleetIDIndex);
            }
            int DivisionIDIndex =  reader.GetOrdinal("DivisionID");
            if(!reader.IsDBNull(DivisionIDIndex))
            {
                // Uses GetInt16 like the other Fleet factories, so the search result's DivisionID
                // column must be 16-bit as well.
                fleet.DivisionID = reader.GetInt16(DivisionIDIndex);
            }
            int FleetNameIndex =  reader.GetOrdinal("FleetName");
            if(!reader.IsDBNull(FleetNameIndex))
            {
                fleet.FleetName = reader.GetString(FleetNameIndex);
            }
            int FleetDescriptionIndex =  reader.GetOrdinal("FleetDescription");
            if(!reader.IsDBNull(FleetDescriptionIndex))
            {
                fleet.FleetDescription = reader.GetString(FleetDescriptionIndex);
            }
            int StatusIDIndex =  reader.GetOrdinal("StatusID");
            if(!reader.IsDBNull(StatusIDIndex))
            {
                fleet.StatusID = reader.GetInt32(StatusIDIndex);
            }
            int InvoicingClientIDIndex =  reader.GetOrdinal("InvoicingClientID");
            if(!reader.IsDBNull(InvoicingClientIDIndex))
            {
                fleet.InvoicingClientID = reader.GetInt32(InvoicingClientIDIndex);
            }
            int StatusNameIndex =  reader.GetOrdinal("StatusName");
            if(!reader.IsDBNull(StatusNameIndex))
            {
                // StatusName and ClientName are read here as in the other reader factories, though
                // neither is an input parameter of GetFleetSearch.
                fleet.StatusName = reader.GetString(StatusNameIndex);
            }
            int ClientNameIndex =  reader.GetOrdinal("ClientName");
            if(!reader.IsDBNull(ClientNameIndex))
            {
                fleet.ClientName = reader.GetString(ClientNameIndex);
            }
            int FlagsIndex =  reader.GetOrdinal("Flags");
            if(!reader.IsDBNull(FlagsIndex))
            {
                // Flags is read as a full Int32, matching the Int32 flags parameter of the update
                // command.
                fleet.Flags = reader.GetInt32(FlagsIndex);
            }
            int CreatedByIndex =  reader.GetOrdinal("CreatedBy");
            if(!reader.IsDBNull(CreatedByIndex))
            {
                fleet.CreatedBy = reader.GetString(CreatedByIndex);
            }
            int CreatedOnIndex =  reader.GetOrdinal("CreatedOn");
            if(!reader.IsDBNull(CreatedOnIndex))
            {
                fleet.CreatedOn = reader.GetDateTime(CreatedOnIndex);
            }
            int LastUpdatedByIndex =  reader.GetOrdinal("LastUpdatedBy");
            if(!reader.IsDBNull(LastUpdatedByIndex))
            {
                fleet.LastUpdatedBy = reader.GetString(LastUpdatedByIndex);
            }
            int LastUpdatedOnIndex =  reader.GetOrdinal("LastUpdatedOn");
            if(!reader.IsDBNull(LastUpdatedOnIndex))
            {
                fleet.LastUpdatedOn = reader.GetDateTime(LastUpdatedOnIndex);
            }

            return fleet;
        }
    }
}
