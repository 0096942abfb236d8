/*
 * Turns one row of the GetAllFromHazardToCountry result into a HazardToCountry by copying the ID,
 * hazard ID and country columns. Any NULL column leaves that property at the entity's default.
 */
using System.Data;
using BraveNor.LIMS.DAL.BusinessEntities;

namespace BraveNor.LIMS.DAL.DataAccess
{
    internal class GetAllFromHazardToCountryFactory : IDomainObjectFactory<HazardToCountry>
    {
        public HazardToCountry Construct(IDataReader reader)
        {
            var businessEntity = new HazardToCountry();
            // Each column is looked up by name, so column order in the result set does not matter.
            // A result set that lacks the column makes GetOrdinal throw.
            int ordHazardToCountryID = reader.GetOrdinal("HazardToCountryID");
            if (!reader.IsDBNull(ordHazardToCountryID))
            {
                businessEntity.HazardToCountryID = reader.GetInt32(ordHazardToCountryID);
            }
            int ordHazardID = reader.GetOrdinal("HazardID");
            if (!reader.IsDBNull(ordHazardID))
            {
                businessEntity.HazardID = reader.GetInt32(ordHazardID);
            }
            int ordCountry = reader.GetOrdinal("Country");
            if (!reader.IsDBNull(ordCountry))
            {
                businessEntity.Country = reader.GetString(ordCountry);
            }
            return businessEntity;
        }
    }
}
