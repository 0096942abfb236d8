/*
 * Builds one Hazard from the row the data reader currently sits on, copying fourteen named columns
 * into the matching properties. Each column is found by name, tested for database null, and read
 * with a typed getter, so a null column leaves that property at its default. The reader must
 * already be on a row, and every column named here must be in the result set, because GetOrdinal
 * throws on an unknown name.
 */
using System.Data;
using BraveNor.LIMS.DAL.BusinessEntities;
using BraveNor.LIMS.DAL.DataAccess.Generic;
namespace BraveNor.LIMS.DAL.DataAccess {
    /// <summary> Represents a factory for constructing Hazard objects. </summary>
    internal class GetAllFromHazardFactory : IDomainObjectFactory<Hazard> {
        /// <summary>
        /// Reads only the current row and never calls Read, so the caller advances the reader and
        /// calls this once per row.
        /// </summary>
        public Hazard Construct(IDataReader reader) {
            Hazard newHazard = new Hazard();
            int ordinal;
            ordinal = reader.GetOrdinal("HazardID");
            if (reader.IsDBNull(ordinal) == false) {
                newHazard.HazardID = reader.GetInt32(ordinal);
            }
            ordinal = reader.GetOrdinal("HazardName");
            if (reader.IsDBNull(ordinal) == false) {
                newHazard.HazardName = reader.GetString(ordinal);
            }
            ordinal = reader.GetOrdinal("HazardDescription");
            if (reader.IsDBNull(ordinal) == false) {
                newHazard.HazardDescription = reader.GetString(ordinal);
            }
            ordinal = reader.GetOrdinal("DivisionID");
            if (reader.IsDBNull(ordinal) == false) {
                // GetInt16 expects a 16-bit column, so widening the column in the database would
                // make this read fail rather than convert.
                newHazard.DivisionID = reader.GetInt16(ordinal);
            }
            ordinal = reader.GetOrdinal("Category");
            if (reader.IsDBNull(ordinal) == false) {
                newHazard.Category = reader.GetString(ordinal);
            }
            ordinal = reader.GetOrdinal("HazardImage");
            if (reader.IsDBNull(ordinal) == false) {
                // DBNull has already been excluded by the IsDBNull test, and the value is cast
                // straight to byte[], so the column must hold binary data or the cast throws.
                newHazard.HazardImage = (reader.GetValue(ordinal) == null) ? null : (byte[])reader.GetValue(ordinal);
            }
            ordinal = reader.GetOrdinal("RegulationCode");
            if (reader.IsDBNull(ordinal) == false) {
                newHazard.RegulationCode = reader.GetString(ordinal);
            }
            ordinal = reader.GetOrdinal("AdditionalTag");
            if (reader.IsDBNull(ordinal) == false) {
                newHazard.AdditionalTag = reader.GetString(ordinal);
            }
            ordinal = reader.GetOrdinal("Active");
            if (reader.IsDBNull(ordinal) == false) {
                newHazard.Active = reader.GetBoolean(ordinal);
            }
            ordinal = reader.GetOrdinal("Flags");
            if (reader.IsDBNull(ordinal) == false) {
                newHazard.Flags = reader.GetInt32(ordinal);
            }
            ordinal = reader.GetOrdinal("CreatedOn");
            if (reader.IsDBNull(ordinal) == false) {
                newHazard.CreatedOn = reader.GetDateTime(ordinal);
            }
            ordinal = reader.GetOrdinal("CreatedBy");
            if (reader.IsDBNull(ordinal) == false) {
                newHazard.CreatedBy = reader.GetString(ordinal);
            }
            ordinal = reader.GetOrdinal("LastUpdatedOn");
            if (reader.IsDBNull(ordinal) == false) {
                newHazard.LastUpdatedOn = reader.GetDateTime(ordinal);
            }
            ordinal = reader.GetOrdinal("LastUpdatedBy");
            if (reader.IsDBNull(ordinal) == false) {
                newHazard.LastUpdatedBy = reader.GetString(ordinal);
            }

            // A row with every column null still yields a Hazard that holds only default values,
            // never null.
            return newHazard;
        }
    }
}
