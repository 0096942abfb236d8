/*
 * Builds a HazardToCountry from the current data reader row, reading RCount, HazardToCountryID,
 * HazardID and Country by name. Null columns are skipped and leave their defaults. All four
 * columns must be in the search result set, because GetOrdinal throws on a missing name, and the
 * reader must already be on a row.
 */
using System.Data;
using BraveNor.LIMS.DAL.BusinessEntities;
using BraveNor.LIMS.DAL.DataAccess.Generic;
namespace BraveNor.LIMS.DAL.DataAccess {
    /// <summary> Represents a factory for constructing HazardToCountry objects. </summary>
    internal class GetHazardToCountrySearchFactory : IDomainObjectFactory<HazardToCountry> {
        public HazardToCountry Construct(IDataReader reader) {
            HazardToCountry newHazardToCountry = new HazardToCountry();
            int ordinal;
            // RCount is read first, so a result set without it fails before any other column is
            // read.
            ordinal = reader.GetOrdinal("RCount");
            if (reader.IsDBNull(ordinal) == false) {
                newHazardToCountry.RCount = reader.GetInt32(ordinal);
            }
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

            return newHazardToCountry;
        }
    }
}
