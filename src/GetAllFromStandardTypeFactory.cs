/*
 * Converts the current row of a StandardType result set into a new StandardType entity. Each
 * column is located by name with GetOrdinal, so column order does not matter, but a missing column
 * makes GetOrdinal throw. A value is copied only when it is not DBNull, so a null column leaves
 * the property at whatever the new entity holds. The repository uses this factory for both the
 * get-all query and the paged search, so both procedures must return these same column names.
 */
namespace BraveNor.LIMS.DAL.DataAccess
{
    using System;
    using System.Data.SqlClient;
    using System.Data;
    using BraveNor.LIMS.DAL.BusinessEntities;

    internal class GetAllFromStandardTypeFactory : IDomainObjectFactory<StandardType>
    {
        /// <summary>
        /// With database row instance to create GetAllFromStandardType objects
        /// </summary>
        public StandardType Construct(IDataReader reader)
        {
            StandardType entity = new StandardType();

            int createdByIndex = reader.GetOrdinal("CreatedBy");
            if (!reader.IsDBNull(createdByIndex))
            {
                entity.CreatedBy = reader.GetString(createdByIndex);
            }

            int createdOnIndex = reader.GetOrdinal("CreatedOn");
            if (!reader.IsDBNull(createdOnIndex) && !reader.IsDBNull(createdOnIndex))
            {
                entity.CreatedOn = reader.GetDateTime(createdOnIndex);
            }

            int flagsIndex = reader.GetOrdinal("Flags");
            if (!reader.IsDBNull(flagsIndex) && !reader.IsDBNull(flagsIndex))
            {
                entity.Flags = reader.GetInt32(flagsIndex);
            }

            int lastUpdatedByIndex = reader.GetOrdinal("LastUpdatedBy");
            if (!reader.IsDBNull(lastUpdatedByIndex))
            {
                entity.LastUpdatedBy = reader.GetString(lastUpdatedByIndex);
            }

            int lastUpdatedOnIndex = reader.GetOrdinal("LastUpdatedOn");
            if (!reader.IsDBNull(lastUpdatedOnIndex) && !reader.IsDBNull(lastUpdatedOnIndex))
            {
                entity.LastUpdatedOn = reader.GetDateTime(lastUpdatedOnIndex);
            }

            int locationIDIndex = reader.GetOrdinal("LocationID");
            if (!reader.IsDBNull(locationIDIndex))
            {
                entity.LocationID = reader.GetInt32(locationIDIndex);
            }

            // The column is named StandardType but fills the StandardTypeName property. The insert
            // and update factories send that property back through a parameter also called
            // standardType.
            int standardTypeNameIndex = reader.GetOrdinal("StandardType");
            if (!reader.IsDBNull(standardTypeNameIndex))
            {
                entity.StandardTypeName = reader.GetString(standardTypeNameIndex);
            }

            // Typed getters do not convert. GetInt32 expects a 32-bit integer column, and a value
            // of another SQL type, such as bigint, throws instead of being narrowed.
            int standardTypeIDIndex = reader.GetOrdinal("StandardTypeID");
            if (!reader.IsDBNull(standardTypeIDIndex))
            {
                entity.StandardTypeID = reader.GetInt32(standardTypeIDIndex);
            }

            return entity;
        }
    }
}
