/*
 * Converts one data reader row from the ProcessManyHazardToCountryXML result into a
 * HazardToCountry, reading four columns by name and skipping any that are database null. The
 * reader must already be on a row, and every named column must be present, because GetOrdinal
 * throws otherwise.
 */
using System.Data;
using BraveNor.LIMS.DAL.BusinessEntities;
using BraveNor.LIMS.DAL.DataAccess.Generic;
namespace BraveNor.LIMS.DAL.DataAccess {
    /// <summary> Represents a factory for constructing HazardToCountry objects. </summary>
    internal class ProcessManyHazardToCountryXMLFactory : IDomainObjectFactory<HazardToCountry> {
        public HazardToCountry Construct(IDataReader reader) {
            HazardToCountry newHazardToCountry = new HazardToCountry();
            int ordinal;
            ordinal = reader.GetOrdinal("HazardToCountryID");
            if (reader.IsDBNull(ordinal) == false) {
                newHazardToCountry.HazardToCountryID = reader.GetInt32(ordinal);
            }
            ordinal = reader.GetOrdinal("HazardID");
            if (reader.IsDBNull(ordinal) == false) {
                newHazardToCountry.HazardID = reader.GetInt32(ordinal);
            }
            ordinal = reader.GetOrdinal("Country");
            if (reader.IsDBNull(ordinal) == false) {
                newHazardToCountry.Country = reader.GetString(ordinal);
            }
            // ActionRequired is read only by this factory, so this result set must include it even
            // though the search result set does not.
            ordinal = reader.GetOrdinal("ActionRequired");
            if (reader.IsDBNull(ordinal) == false) {
                newHazardToCountry.ActionRequired = reader.GetString(ordinal);
            }

            return newHazardToCountry;
        }
    }
}
