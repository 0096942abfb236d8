/*
 * Turns the current row of a GetAllFromControlLimit result into a ControlLimit. Each column is
 * looked up by name, checked for NULL and read with the getter for its type, and a NULL column
 * leaves the property as the new entity set it. Only the current row is read, and the reader is
 * not advanced.
 */
using System;
using System.Data;
using BraveNor.LIMS.DAL.BusinessEntities;
using BraveNor.LIMS.DAL.DataAccess.Generic;
namespace BraveNor.LIMS.DAL.DataAccess
{
    internal class GetAllFromControlLimitFactory : IDomainObjectFactory<BraveNor.LIMS.DAL.BusinessEntities.ControlLimit>
    {

        public BraveNor.LIMS.DAL.BusinessEntities.ControlLimit Construct(IDataReader reader)
        {
            BraveNor.LIMS.DAL.BusinessEntities.ControlLimit controlLimit = new BraveNor.LIMS.DAL.BusinessEntities.ControlLimit();


            // GetOrdinal throws if the result set has no column of this name. Every column read
            // here must therefore be present in the procedure's output, even when its values are
            // NULL.
            var controlLimitIDIndex = reader.GetOrdinal("ControlLimitID");

            if (!reader.IsDBNull(controlLimitIDIndex))
            {

                // The typed getters need a matching SQL type: bigint for the two Int64 IDs, int
                // for LimitTypeID and Flags, decimal for Value, bit for Active and a date type for
                // the two dates. A mismatch raises InvalidCastException.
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
