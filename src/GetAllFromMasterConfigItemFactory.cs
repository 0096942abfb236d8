/*
 * Builds one MasterConfigItem from the row the data reader is currently on, for the
 * GetAllFromMasterConfigItem result. Each column is found by name and checked for DBNull. A
 * present value is read with a typed getter and copied to the property of the same name. A null
 * column leaves that property as the new object set it. The reader must already be on a row, and
 * this code never advances or closes it, so the caller runs the row loop.
 */
using System;
using System.Data;
using BraveNor.LIMS.DAL.BusinessEntities;

namespace BraveNor.LIMS.DAL.DataAccess
{
    /// <summary>
    /// Holds no state, so one instance can build every row of a result set.
    /// </summary>
    internal class GetAllFromMasterConfigItemFactory : IDomainObjectFactory<MasterConfigItem>
    {
        /// <summary>
        /// Columns are found by name, so the procedure may return them in any order. GetOrdinal
        /// throws IndexOutOfRangeException if any of these fifteen names is missing from the
        /// result.
        /// </summary>
        public MasterConfigItem Construct(IDataReader reader)
        {
            MasterConfigItem newMasterConfigItem = new MasterConfigItem();

            int masterConfigItemIDOrdinal = reader.GetOrdinal("MasterConfigItemID");

            if (!reader.IsDBNull(masterConfigItemIDOrdinal))
            {
                // The typed getters do not convert, so this column must arrive as a 64-bit
                // integer. On a SqlDataReader, a 32-bit column read with GetInt64 throws
                // InvalidCastException.
                newMasterConfigItem.MasterConfigItemID = reader.GetInt64(masterConfigItemIDOrdinal);
            }

            int nameOrdinal = reader.GetOrdinal("Name");

            if (!reader.IsDBNull(nameOrdinal))
            {
                newMasterConfigItem.Name = reader.GetString(nameOrdinal);
            }

            int descriptionOrdinal = reader.GetOrdinal("Description");

            if (!reader.IsDBNull(descriptionOrdinal))
            {
                newMasterConfigItem.Description = reader.GetString(descriptionOrdinal);
            }

            int masterConfigTypeIDOrdinal = reader.GetOrdinal("MasterConfigTypeID");

            if (!reader.IsDBNull(masterConfigTypeIDOrdinal))
            {
                newMasterConfigItem.MasterConfigTypeID = reader.GetInt32(masterConfigTypeIDOrdinal);
            }

            int masterConfigDataCategoryOrdinal = reader.GetOrdinal("MasterConfigDataCategory");

            if (!reader.IsDBNull(masterConfigDataCategoryOrdinal))
            {
                newMasterConfigItem.MasterConfigDataCategory = reader.GetString(masterConfigDataCategoryOrdinal);
            }

            int masterConfigDataOrdinal = reader.GetOrdinal("MasterConfigData");

            if (!reader.IsDBNull(masterConfigDataOrdinal))
            {
                newMasterConfigItem.MasterConfigData = reader.GetString(masterConfigDataOrdinal);
            }

            int masterConfigDataTypeOrdinal = reader.GetOrdinal("MasterConfigDataType");

            if (!reader.IsDBNull(masterConfigDataTypeOrdinal))
            {
                newMasterConfigItem.MasterConfigDataType = reader.GetString(masterConfigDataTypeOrdinal);
            }

            int activeOrdinal = reader.GetOrdinal("Active");

            if (!reader.IsDBNull(activeOrdinal))
            {
                newMasterConfigItem.Active = reader.GetBoolean(activeOrdinal);
            }

            int flagsOrdinal = reader.GetOrdinal("Flags");

            if (!reader.IsDBNull(flagsOrdinal))
            {
                newMasterConfigItem.Flags = reader.GetInt32(flagsOrdinal);
            }

            int createdByOrdinal = reader.GetOrdinal("CreatedBy");

            if (!reader.IsDBNull(createdByOrdinal))
            {
                newMasterConfigItem.CreatedBy = reader.GetString(createdByOrdinal);
            }

            int createdOnOrdinal = reader.GetOrdinal("CreatedOn");

            if (!reader.IsDBNull(createdOnOrdinal))
            {
                newMasterConfigItem.CreatedOn = reader.GetDateTime(createdOnOrdinal);
            }

            int lastUpdatedByOrdinal = reader.GetOrdinal("LastUpdatedBy");

            if (!reader.IsDBNull(lastUpdatedByOrdinal))
            {
                newMasterConfigItem.LastUpdatedBy = reader.GetString(lastUpdatedByOrdinal);
            }

            int lastUpdatedOnOrdinal = reader.GetOrdinal("LastUpdatedOn");

            if (!reader.IsDBNull(lastUpdatedOnOrdinal))
            {
                newMasterConfigItem.LastUpdatedOn = reader.GetDateTime(lastUpdatedOnOrdinal);
            }

            int locationIDOrdinal = reader.GetOrdinal("LocationID");

            if (!reader.IsDBNull(locationIDOrdinal))
            {
                newMasterConfigItem.LocationID = reader.GetInt32(locationIDOrdinal);
            }

            int divisionIDOrdinal = reader.GetOrdinal("DivisionID");

            if (!reader.IsDBNull(divisionIDOrdinal))
            {
                // DivisionID is read as 16-bit, while LocationID just above is read as 32-bit, so
                // the two columns must have those widths.
                newMasterConfigItem.DivisionID = reader.GetInt16(divisionIDOrdinal);
            }

            // A property whose column was null keeps its default value, so the caller cannot tell
            // a null column from a field that was never set.
            return newMasterConfigItem;
        }
    }
}
