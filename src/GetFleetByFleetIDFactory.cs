/*
 * Maps one data-reader row from the GetFleetByFleetID results onto a new Fleet. Each column is
 * found by name, and DBNull values are skipped, so the matching property is left as the new Fleet
 * has it. Other values are read with the getter that matches the property type. The column set and
 * getters are the same as in GetAllFromFleetFactory.
 */
using System;
using System.Data;
using BraveNor.LIMS.DAL.BusinessEntities;


namespace BraveNor.LIMS.DAL.DataAccess
{
    internal sealed class GetFleetByFleetIDFactory : IDomainObjectFactory<Fleet>
    {
        /// <summary>
        /// Reads only the row the reader already points at and never calls Read, so whether a row
        /// exists is settled before this call.
        /// </summary>
        public Fleet Construct(IDataReader reader)
        {
            Fleet fleet = new Fleet();
            // Lookup is by column name, not position, so column order in the result doesn't
            // matter, but a column missing from it makes GetOrdinal throw.
            int FleetIDIndex =  reader.GetOrdinal("FleetID");
            if(!reader.IsDBNull(FleetIDIndex))
            {
                fleet.FleetID = reader.GetInt32(FleetIDIndex);
            }
            int DivisionIDIndex =  reader.GetOrdinal("DivisionID");
            if(!reader.IsDBNull(DivisionIDIndex))
            {
                // DivisionID is read as Int16, in step with the Int16 parameter that the update
                // and search commands send.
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
                // StatusName and ClientName have no counterpart parameter in FleetUpdateFactory,
                // so changes to them on this Fleet are not written back by that update command.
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
