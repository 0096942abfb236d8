/*
 * Turns the current row of a data reader into a Fleet for the GetAllFromFleet results. Construct
 * looks up each column by name and skips columns holding DBNull, so those properties keep whatever
 * the new Fleet starts with. It reads the rest with a getter of the matching type.
 */
using System;
using System.Data;
using BraveNor.LIMS.DAL.BusinessEntities;


namespace BraveNor.LIMS.DAL.DataAccess
{
    internal class GetAllFromFleetFactory : IDomainObjectFactory<Fleet>
    {
        /// <summary>
        /// The caller must already have moved the reader onto a row; this method never advances it,
        /// so each call builds exactly one Fleet.
        /// </summary>
        public Fleet Construct(IDataReader reader)
        {
            Fleet fleet = new Fleet();
            // GetOrdinal needs every listed column in the result set; a missing one throws instead
            // of being skipped, so the procedure must return all thirteen names used here.
            int FleetIDIndex =  reader.GetOrdinal("FleetID");
            if(!reader.IsDBNull(FleetIDIndex))
            {
                fleet.FleetID = reader.GetInt32(FleetIDIndex);
            }
            int DivisionIDIndex =  reader.GetOrdinal("DivisionID");
            if(!reader.IsDBNull(DivisionIDIndex))
            {
                // GetInt16 requires a 16-bit column; a wider integer column throws here rather
                // than being converted.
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
            // StatusName and ClientName are filled from the row but are not among the parameters
            // FleetUpdateFactory sends.
            int StatusNameIndex =  reader.GetOrdinal("StatusName");
            if(!reader.IsDBNull(StatusNameIndex))
            {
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

            // A row whose columns are all DBNull still yields a Fleet, just with no property set
            // from the row.
            return fleet;
        }
    }
}
