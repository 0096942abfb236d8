/*
 * Builds a ControlLimit from the current row returned by ProcessManyControlLimitXML, reading the
 * eleven entity columns and an ActionRequired column. Each column is found by name, skipped when
 * NULL and read with the getter for its type, so the procedure's result must contain all twelve
 * columns.
 */
using System;
using System.Data;
using BraveNor.LIMS.DAL.BusinessEntities;
using BraveNor.LIMS.DAL.DataAccess.Generic;
namespace BraveNor.LIMS.DAL.DataAccess
{
    internal class ProcessManyControlLimitXMLFactory : IDomainObjectFactory<BraveNor.LIMS.DAL.BusinessEntities.ControlLimit>
    {

        public BraveNor.LIMS.DAL.BusinessEntities.ControlLimit Construct(IDataReader reader)
        {
            BraveNor.LIMS.DAL.BusinessEntities.ControlLimit controlLimit = new BraveNor.LIMS.DAL.BusinessEntities.ControlLimit();


            // GetOrdinal throws when the result set has no column of this name.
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
                // Value is read with GetDecimal, so the column must be a decimal type.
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
            // ActionRequired is read with GetString, so its column must be a character type. A
            // NULL leaves the property unset.
            var _XMLIndex = reader.GetOrdinal("ActionRequired");

            if (!reader.IsDBNull(_XMLIndex))
            {

                controlLimit.ActionRequired = reader.GetString(_XMLIndex);

            }

            return controlLimit;
        }
    }
}
