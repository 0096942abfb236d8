/*
 * Copies the reader's current row into a new Mill, column by column. In MillRepository,
 * GetAllFromMill, GetMillByMillID and GetMillSearch all pass their rows to this factory. Each
 * column is found by name, skipped when NULL and read with a typed getter that must match the
 * column's stored type. A name missing from the result set makes GetOrdinal throw.
 */
using System;
using System.Data;
using BraveNor.LIMS.DAL.BusinessEntities;

namespace BraveNor.LIMS.DAL.DataAccess
{
    class GetAllFromMillFactory : IDomainObjectFactory<Mill>
    {
        #region IDomainObjectFactory<Mill> Members

        public Mill Construct(IDataReader reader)
        {
            Mill mill = new Mill();

            int activeColumnIndex = reader.GetOrdinal("Active");
            if (!reader.IsDBNull(activeColumnIndex))
            {
                // Active is read with GetBoolean. A NULL leaves it unset, which is the no-value
                // state that MillInsertFactory and MillUpdateFactory check with HasValue.
                mill.Active = reader.GetBoolean(activeColumnIndex);
            }
            int createdByColumnIndex = reader.GetOrdinal("CreatedBy");
            if (!reader.IsDBNull(createdByColumnIndex))
            {
                mill.CreatedBy = reader.GetString(createdByColumnIndex);
            }
            int createdOnColumnIndex = reader.GetOrdinal("CreatedOn");
            if (!reader.IsDBNull(createdOnColumnIndex))
            {
                mill.CreatedOn = reader.GetDateTime(createdOnColumnIndex);
            }
            int flagsColumnIndex = reader.GetOrdinal("Flags");
            if (!reader.IsDBNull(flagsColumnIndex))
            {
                mill.Flags = reader.GetInt32(flagsColumnIndex);
            }
            int lastUpdatedByColumnIndex = reader.GetOrdinal("LastUpdatedBy");
            if (!reader.IsDBNull(lastUpdatedByColumnIndex))
            {
                mill.LastUpdatedBy = reader.GetString(lastUpdatedByColumnIndex);
            }
            int lastUpdatedOnColumnIndex = reader.GetOrdinal("LastUpdatedOn");
            if (!reader.IsDBNull(lastUpdatedOnColumnIndex))
            {
                mill.LastUpdatedOn = reader.GetDateTime(lastUpdatedOnColumnIndex);
            }
            int locationIDColumnIndex = reader.GetOrdinal("LocationID");
            if (!reader.IsDBNull(locationIDColumnIndex))
            {
                mill.LocationID = reader.GetInt32(locationIDColumnIndex);
            }
            int millIDColumnIndex = reader.GetOrdinal("MillID");
            if (!reader.IsDBNull(millIDColumnIndex))
            {
                mill.MillID = reader.GetInt32(millIDColumnIndex);
            }
            int millNameColumnIndex = reader.GetOrdinal("MillName");
            if (!reader.IsDBNull(millNameColumnIndex))
            {
                mill.MillName = reader.GetString(millNameColumnIndex);
            }
            int millsIDColumnIndex = reader.GetOrdinal("MillsID");
            if (!reader.IsDBNull(millsIDColumnIndex))
            {
                // MillID and MillsID are distinct columns feeding distinct properties. Both must
                // be present in the result set, and either may be NULL.
                mill.MillsID = reader.GetInt32(millsIDColumnIndex);
            }

            // Returned even if every column was NULL.
            return mill;
        }

        #endregion
    }
}
