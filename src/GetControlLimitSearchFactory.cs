/*
 * Turns one row of a GetControlLimitSearch result into a ControlLimit, reading RCount as well as
 * the eleven entity columns. RCount is stored on every entity built, so each row of the result
 * must carry it. As with the other row factories, a NULL column leaves the property at the value
 * the new entity starts with, and a missing column makes GetOrdinal throw.
 */
using System;
using System.Data;
using BraveNor.LIMS.DAL.BusinessEntities;
using BraveNor.LIMS.DAL.DataAccess.Generic;
namespace BraveNor.LIMS.DAL.DataAccess
{
    internal class GetControlLimitSearchFactory : IDomainObjectFactory<BraveNor.LIMS.DAL.BusinessEntities.ControlLimit>
    {

        public BraveNor.LIMS.DAL.BusinessEntities.ControlLimit Construct(IDataReader reader)
        {
            BraveNor.LIMS.DAL.BusinessEntities.ControlLimit controlLimit = new BraveNor.LIMS.DAL.BusinessEntities.ControlLimit();
            // RCount is read with GetInt32, so the procedure must return it as a 32-bit integer
            // under exactly this name.
            var RCountIndex = reader.GetOrdinal("RCount");

            if (!reader.IsDBNull(RCountIndex))
            {

                controlLimit.RCount = reader.GetInt32(RCountIndex);

            }
            var controlLimitIDIndex = reader.GetOrdinal("ControlLimitID");

            if (!reader.IsDBNull(controlLimitIDIndex))
            {

                controlLimit.ControlLimitID = reader.GetInt64(controlLimitIDIndex);

            }
            var controlLimitSetIDIndex = reader.GetOrdinal("ControlLimitSetID");

            if (!reader.IsDBNull(controlLimitSetIDIndex))
            {

                controlLimit.ControlLimitSetID = reader.GetInt64(controlLimitSetIDIndex);

            }
            var nameIndex = reader.GetOrdinal("Name");

            if (!reader.IsDBNull(nameIndex))
            {

                controlLimit.Name = reader.GetString(nameIndex);

            }
            var limitTypeIDIndex = reader.GetOrdinal("LimitTypeID");
            if (!reader.IsDBNull(limitTypeIDIndex))
            {
                controlLimit.LimitTypeID = reader.GetInt32(limitTypeIDIndex);
            }
            var valueIndex = reader.GetOrdinal("Value");
            if (!reader.IsDBNull(valueIndex))
            {
                // Value is read with GetDecimal, the same type the search factory uses when it
                // sends the value filter.
                controlLimit.Value = reader.GetDecimal(valueIndex);
            }
            var activeIndex = reader.GetOrdinal("Active");
            if (!reader.IsDBNull(activeIndex))
            {
                controlLimit.Active = reader.GetBoolean(activeIndex);
            }
            var flagsIndex = reader.GetOrdinal("Flags");

            if (!reader.IsDBNull(flagsIndex))
            {

                controlLimit.Flags = reader.GetInt32(flagsIndex);

            }
            var createdOnIndex = reader.GetOrdinal("CreatedOn");

            if (!reader.IsDBNull(createdOnIndex))
            {

                controlLimit.CreatedOn = reader.GetDateTime(createdOnIndex);

            }
            var createdByIndex = reader.GetOrdinal("CreatedBy");

            if (!reader.IsDBNull(createdByIndex))
            {

                controlLimit.CreatedBy = reader.GetString(createdByIndex);

            }
            var lastUpdatedOnIndex = reader.GetOrdinal("LastUpdatedOn");

            if (!reader.IsDBNull(lastUpdatedOnIndex))
            {

                controlLimit.LastUpdatedOn = reader.GetDateTime(lastUpdatedOnIndex);

            }
            var lastUpdatedByIndex = reader.GetOrdinal("LastUpdatedBy");

            if (!reader.IsDBNull(lastUpdatedByIndex))
            {

                controlLimit.LastUpdatedBy = reader.GetString(lastUpdatedByIndex);

            }

            return controlLimit;
        }
    }
}
