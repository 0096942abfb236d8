/*
 * Turns the current row of a data reader into a PreparationLocation by reading eight named columns
 * one at a time. Each column is found by name, so the column order of the result set does not
 * matter, but every column name must be present.
 */
using System.Data;
using BraveNor.LIMS.DAL.BusinessEntities;

namespace BraveNor.LIMS.DAL.DataAccess
{
    /// <summary>
    /// Defines Domain Factory for PreparationLocation
    /// </summary> 
    internal class GetAllFromPreparationLocationFactory : IDomainObjectFactory<PreparationLocation>
    {
        /// <summary>
        /// Reads only the row the reader is positioned on, so the caller must already have moved to
        /// it with Read. A new entity is created on each call, so rows share no state.
        /// </summary>
        public PreparationLocation Construct(IDataReader reader)
        {
            // A property whose column is NULL is left with whatever value the PreparationLocation
            // constructor gives it.
            var tEntity = new PreparationLocation();
            // GetOrdinal throws if the name is absent from the result set, so the stored procedure
            // must return every column read below.
            var ordinal = reader.GetOrdinal("Active");
            // The NULL test comes before each typed getter because GetBoolean, GetString and the
            // others throw on a NULL column.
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
            ordinal = reader.GetOrdinal("LastUpdatedBy");
            if (!reader.IsDBNull(ordinal))
            {
                tEntity.LastUpdatedBy = reader.GetString(ordinal);
            }
            ordinal = reader.GetOrdinal("LastUpdatedOn");
            if (!reader.IsDBNull(ordinal))
            {
                tEntity.LastUpdatedOn = reader.GetDateTime(ordinal);
            }
            // Both ID columns are read with GetInt32, so the column must hold a 32-bit integer or
            // the call throws.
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
