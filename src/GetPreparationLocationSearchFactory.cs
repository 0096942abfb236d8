/*
 * Turns the current row of a data reader into a new PreparationLocation for the
 * PreparationLocation search query. Each of the eight columns is found by name, skipped when it
 * holds a database null, and read with the getter for the property's type. A null column therefore
 * leaves the property as a fresh object has it. The caller positions the reader on a row before
 * each call.
 */
using System.Data;

namespace BraveNor.LIMS.DAL.DataAccess
{
    class GetPreparationLocationSearchFactory : IDomainObjectFactory<BraveNor.LIMS.DAL.BusinessEntities.PreparationLocation>
    {
        #region IDomainObjectFactory<PreparationLocation> Members

        public BraveNor.LIMS.DAL.BusinessEntities.PreparationLocation Construct(IDataReader reader)
        {
            BraveNor.LIMS.DAL.BusinessEntities.PreparationLocation preparationLocation = new BraveNor.LIMS.DAL.BusinessEntities.PreparationLocation();

            // Reused for each column. GetOrdinal throws IndexOutOfRangeException when a column is
            // absent, so the search procedure must return all eight columns.
            int ordinalPosition;

            ordinalPosition = reader.GetOrdinal("Active");
            if (!reader.IsDBNull(ordinalPosition))
            {
                // GetBoolean needs the column to come back as a SQL Server bit so it arrives as a
                // bool.
                preparationLocation.Active = reader.GetBoolean(ordinalPosition);
            }
            ordinalPosition = reader.GetOrdinal("LocationID");
            if (!reader.IsDBNull(ordinalPosition))
            {
                preparationLocation.LocationID = reader.GetInt32(ordinalPosition);
            }
            ordinalPosition = reader.GetOrdinal("PreparationLocationID");
            if (!reader.IsDBNull(ordinalPosition))
            {
                preparationLocation.PreparationLocationID = reader.GetInt32(ordinalPosition);
            }
            ordinalPosition = reader.GetOrdinal("PreparationLocationName");
            if (!reader.IsDBNull(ordinalPosition))
            {
                preparationLocation.PreparationLocationName = reader.GetString(ordinalPosition);
            }
            ordinalPosition = reader.GetOrdinal("LastUpdatedOn");
            if (!reader.IsDBNull(ordinalPosition))
            {
                preparationLocation.LastUpdatedOn = reader.GetDateTime(ordinalPosition);
            }
            ordinalPosition = reader.GetOrdinal("LastUpdatedBy");
            if (!reader.IsDBNull(ordinalPosition))
            {
                preparationLocation.LastUpdatedBy = reader.GetString(ordinalPosition);
            }
            ordinalPosition = reader.GetOrdinal("CreatedOn");
            if (!reader.IsDBNull(ordinalPosition))
            {
                preparationLocation.CreatedOn = reader.GetDateTime(ordinalPosition);
            }
            ordinalPosition = reader.GetOrdinal("CreatedBy");
            if (!reader.IsDBNull(ordinalPosition))
            {
                preparationLocation.CreatedBy = reader.GetString(ordinalPosition);
            }

            // Columns that were null were skipped, so their properties keep their initial values.
            return preparationLocation;
        }

        #endregion IDomainObjectFactory<PreparationLocation> Members
    }
}
