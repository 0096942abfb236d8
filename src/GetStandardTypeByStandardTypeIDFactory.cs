/*
 * Maps one row from the standard-type-by-ID query onto a new StandardType, using the same
 * column-to-property rules as the get-all factory. Columns are found by name, DBNull columns are
 * skipped, and the StandardType column feeds StandardTypeName. The repository uses this factory
 * only through FindOne, for the single row that matches an ID. The class keeps no state between
 * calls.
 */
namespace BraveNor.LIMS.DAL.DataAccess
{
    using System;
    using System.Data.SqlClient;
    using System.Data;
    using BraveNor.LIMS.DAL.BusinessEntities;

    internal sealed class GetStandardTypeByStandardTypeIDFactory : IDomainObjectFactory<StandardType>
    {
        /// <summary>
        /// With database row instance to create GetStandardTypeByStandardTypeID objects
        /// </summary>
        public StandardType Construct(IDataReader reader)
        {
            StandardType entity = new StandardType();

            int createdByIndex = reader.GetOrdinal("CreatedBy");
            if (!reader.IsDBNull(createdByIndex))
            {
                entity.CreatedBy = reader.GetString(createdByIndex);
            }

            // GetDateTime throws if a non-null value here is not a date/time type, instead of
            // converting it.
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

            // Read as Int32, which matches the Int32 locationID parameter that the insert and
            // update factories send.
            int locationIDIndex = reader.GetOrdinal("LocationID");
            if (!reader.IsDBNull(locationIDIndex))
            {
                entity.LocationID = reader.GetInt32(locationIDIndex);
            }

            int standardTypeNameIndex = reader.GetOrdinal("StandardType");
            if (!reader.IsDBNull(standardTypeNameIndex))
            {
                entity.StandardTypeName = reader.GetString(standardTypeNameIndex);
            }

            // The ID is read last, but reads are by name, so their order has no effect on the
            // result.
            int standardTypeIDIndex = reader.GetOrdinal("StandardTypeID");
            if (!reader.IsDBNull(standardTypeIDIndex))
            {
                entity.StandardTypeID = reader.GetInt32(standardTypeIDIndex);
            }

            return entity;
        }
    }
}
