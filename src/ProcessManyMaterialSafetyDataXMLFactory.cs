/*
 * Builds a MaterialSafetyData entity from the current row of the result set the repository's XML
 * batch method reads, copying seventeen named columns into properties. Besides the key and the
 * fifteen columns that mirror the insert parameters, it reads ActionRequired, a text column that
 * neither the insert nor the update command sends. Each column is found by name and copied only
 * when not NULL.
 */
using System.Data;
using BraveNor.LIMS.DAL.BusinessEntities;

namespace BraveNor.LIMS.DAL.DataAccess
{
    internal class ProcessManyMaterialSafetyDataXMLFactory : IDomainObjectFactory<MaterialSafetyData> {
        public BusinessEntities.MaterialSafetyData Construct(IDataReader reader) {
            BusinessEntities.MaterialSafetyData materialSafetyData = new BusinessEntities.MaterialSafetyData();

            // Every column must be present in the result set, because GetOrdinal throws on an
            // unknown name even where the value would be NULL.
            int ordinal = reader.GetOrdinal("MaterialSafetyDataID");
            if (!reader.IsDBNull(ordinal)) {
                materialSafetyData.MaterialSafetyDataID = reader.GetInt32(ordinal);
            }

            ordinal = reader.GetOrdinal("LocationID");
            if (!reader.IsDBNull(ordinal)) {
                materialSafetyData.LocationID = reader.GetInt32(ordinal);
            }

            // Read with GetInt16 to match the short DivisionID and the Int16 parameter used when
            // writing it; the column must hold that type for the typed getter to succeed.
            ordinal = reader.GetOrdinal("DivisionID");
            if (!reader.IsDBNull(ordinal)) {
                materialSafetyData.DivisionID = reader.GetInt16(ordinal);
            }

            ordinal = reader.GetOrdinal("BelongsTo");
            if (!reader.IsDBNull(ordinal)) {
                materialSafetyData.BelongsTo = reader.GetString(ordinal);
            }

            ordinal = reader.GetOrdinal("RecordID");
            if (!reader.IsDBNull(ordinal)) {
                materialSafetyData.RecordID = reader.GetString(ordinal);
            }

            ordinal = reader.GetOrdinal("Description");
            if (!reader.IsDBNull(ordinal)) {
                materialSafetyData.Description = reader.GetString(ordinal);
            }

            ordinal = reader.GetOrdinal("UNNumber");
            if (!reader.IsDBNull(ordinal)) {
                materialSafetyData.UNNumber = reader.GetString(ordinal);
            }

            ordinal = reader.GetOrdinal("ProductClass");
            if (!reader.IsDBNull(ordinal)) {
                materialSafetyData.ProductClass = reader.GetString(ordinal);
            }

            ordinal = reader.GetOrdinal("PackingGroup");
            if (!reader.IsDBNull(ordinal)) {
                materialSafetyData.PackingGroup = reader.GetString(ordinal);
            }

            ordinal = reader.GetOrdinal("PPE");
            if (!reader.IsDBNull(ordinal)) {
                materialSafetyData.PPE = reader.GetString(ordinal);
            }

            ordinal = reader.GetOrdinal("Flags");
            if (!reader.IsDBNull(ordinal)) {
                materialSafetyData.Flags = reader.GetInt32(ordinal);
            }

            ordinal = reader.GetOrdinal("CreatedOn");
            if (!reader.IsDBNull(ordinal)) {
                materialSafetyData.CreatedOn = reader.GetDateTime(ordinal);
            }

            ordinal = reader.GetOrdinal("CreatedBy");
            if (!reader.IsDBNull(ordinal)) {
                materialSafetyData.CreatedBy = reader.GetString(ordinal);
            }

            ordinal = reader.GetOrdinal("LastUpdatedOn");
            if (!reader.IsDBNull(ordinal)) {
                materialSafetyData.LastUpdatedOn = reader.GetDateTime(ordinal);
            }

            ordinal = reader.GetOrdinal("LastUpdatedBy");
            if (!reader.IsDBNull(ordinal)) {
                materialSafetyData.LastUpdatedBy = reader.GetString(ordinal);
            }

            // Active is nullable on the entity, so a NULL column leaves it as the new entity set
            // it instead of forcing false.
            ordinal = reader.GetOrdinal("Active");
            if (!reader.IsDBNull(ordinal)) {
                materialSafetyData.Active = reader.GetBoolean(ordinal);
            }

            // ActionRequired appears only on this row-to-entity path, so rows from other result
            // sets leave it unset.
            ordinal = reader.GetOrdinal("ActionRequired");
            if (!reader.IsDBNull(ordinal)) {
                materialSafetyData.ActionRequired = reader.GetString(ordinal);
            }

            // One new entity per row; the reader is not advanced here.
            return materialSafetyData;
        }
    }
}
