/*
 * Maps one row of the GetHazardToCountryByHazardToCountryID result onto a new HazardToCountry,
 * reading the ID, hazard ID and country columns by name. Its body matches
 * GetAllFromHazardToCountryFactory, so both results need the same column names.
 */
using System.Data;
using BraveNor.LIMS.DAL.BusinessEntities;

namespace BraveNor.LIMS.DAL.DataAccess
{
    internal sealed class GetHazardToCountryByHazardToCountryIDFactory : IDomainObjectFactory<HazardToCountry>
    {
        public HazardToCountry Construct(IDataReader reader)
        {
            var businessEntity = new HazardToCountry();
            int ordHazardToCountryID = reader.GetOrdinal("HazardToCountryID");
            // A NULL column is skipped, leaving the property at the value the HazardToCountry
            // constructor gives it.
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
