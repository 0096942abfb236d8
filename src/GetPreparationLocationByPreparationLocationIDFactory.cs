/*
 * Turns the current row of a data reader into a PreparationLocation, reading eight named columns
 * and skipping any that are NULL. Columns are found by name, so starting with Active and
 * PreparationLocationID has no effect on the result.
 */
using System.Data;
using BraveNor.LIMS.DAL.BusinessEntities;

namespace BraveNor.LIMS.DAL.DataAccess
{
    /// <summary>
    /// Defines Domain Factory for PreparationLocation
    /// </summary> 
    internal class GetPreparationLocationByPreparationLocationIDFactory : IDomainObjectFactory<PreparationLocation>
    {
        /// <summary>
        /// Reads only the row the reader currently points at. A new entity is made per call, so one
        /// row's values never leak into the next.
        /// </summary>
        public PreparationLocation Construct(IDataReader reader)
        {
            // Properties left unset because their column is NULL keep the PreparationLocation
            // constructor's defaults.
            var tEntity = new PreparationLocation();
            // GetOrdinal throws if a name is missing, so the stored procedure must return all
            // eight columns.
            var ordinal = reader.GetOrdinal("Active");
            if (!reader.IsDBNull(ordinal))
            {
                tEntity.Active = reader.GetBoolean(ordinal);
            }
            // PreparationLocationID and LocationID are read as 32-bit integers. A column of
            // another type makes GetInt32 throw.
            ordinal = reader.GetOrdinal("PreparationLocationID");
            if (!reader.IsDBNull(ordinal))
            {
                tEntity.PreparationLocationID = reader.GetInt32(ordinal);
            }
            ordinal = reader.GetOrdinal("LocationID");
            if (!reader.IsDBNull(ordinal))
            {
                tEntity.LocationID = reader.GetInt32(ordinal);
            }
            ordinal = reader.GetOrdinal("CreatedOn");
            if (!reader.IsDBNull(ordinal))
            {
                tEntity.CreatedOn = reader.GetDateTime(ordinal);
            }
            ordinal = reader.GetOrdinal("CreatedBy");
            if (!reader.IsDBNull(ordinal))
            {
                tEntity.CreatedBy = reader.GetString(ordinal);
            }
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
            ordinal = reader.GetOrdinal("PreparationLocationName");
            if (!reader.IsDBNull(ordinal))
            {
                tEntity.PreparationLocationName = reader.GetString(ordinal);
            }
            return tEntity;
        }
    }
}
