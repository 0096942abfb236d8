/*
 * Turns the current row of a data reader into a PreparationLocation, reading the same eight
 * columns by name and skipping NULL ones. Each column is found by name, so the order in which the
 * fields are read has no effect on the result.
 */
using System.Data;
using BraveNor.LIMS.DAL.BusinessEntities;

namespace BraveNor.LIMS.DAL.DataAccess
{
    /// <summary>
    /// Defines Domain Factory for PreparationLocation
    /// </summary> 
    internal sealed class GetPreparationLocationByLocationIDFactory : IDomainObjectFactory<PreparationLocation>
    {
        /// <summary>
        /// Works on the row the reader is already positioned on and returns a fresh entity each
        /// time, so nothing carries over between rows.
        /// </summary>
        public PreparationLocation Construct(IDataReader reader)
        {
            // Properties whose column is NULL keep the value the PreparationLocation constructor
            // gives them.
            var tEntity = new PreparationLocation();
            // GetOrdinal throws when the column is missing, so the procedure's result must include
            // every name read here.
            var ordinal = reader.GetOrdinal("Active");
            if (!reader.IsDBNull(ordinal))
            {
                tEntity.Active = reader.GetBoolean(ordinal);
            }
            ordinal = reader.GetOrdinal("CreatedBy");
            if (!reader.IsDBNull(ordinal))
            {
                tEntity.CreatedBy = reader.GetString(ordinal);
            }
            ordinal = reader.GetOrdinal("CreatedOn");
            if (!reader.IsDBNull(ordinal))
            {
                tEntity.CreatedOn = reader.GetDateTime(ordinal);
            }
            // LastUpdatedOn is read before LastUpdatedBy. Because each lookup is by name, swapping
            // them would change nothing.
            ordinal = reader.GetOrdinal("LastUpdatedOn");
            if (!reader.IsDBNull(ordinal))
            {
                tEntity.LastUpdatedOn = reader.GetDateTime(ordinal);
            }
            ordinal = reader.GetOrdinal("LastUpdatedBy");
            if (!reader.IsDBNull(ordinal))
            {
                tEntity.LastUpdatedBy = reader.GetString(ordinal);
            }
            // The ID columns go through GetInt32 and must be 32-bit integers in the result set.
            // Any other type makes the getter throw.
            ordinal = reader.GetOrdinal("LocationID");
            if (!reader.IsDBNull(ordinal))
            {
                tEntity.LocationID = reader.GetInt32(ordinal);
            }
            ordinal = reader.GetOrdinal("PreparationLocationID");
            if (!reader.IsDBNull(ordinal))
            {
                tEntity.PreparationLocationID = reader.GetInt32(ordinal);
            }
            ordinal = reader.GetOrdinal("PreparationLocationName");
            if (!reader.IsDBNull(ordinal))
            {
                tEntity.PreparationLocationName = reader.GetString(ordinal);
            }
            return tEntity;
        }
    }
}
