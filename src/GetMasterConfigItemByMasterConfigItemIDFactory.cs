/*
 * Turns the current row of the result from GetMasterConfigItemByMasterConfigItemID into a
 * MasterConfigItem, copying the same fifteen columns as the get-all reader. Each column is looked
 * up by name and assigned only when it is not DBNull; otherwise the property keeps the value it
 * had on construction. The class neither moves nor closes the reader, so whoever runs the query
 * decides which row is built.
 */
using System;
using System.Data;
using BraveNor.LIMS.DAL.BusinessEntities;

namespace BraveNor.LIMS.DAL.DataAccess
{
    /// <summary>
    /// Has no fields, so a single instance can be reused for any number of rows.
    /// </summary>
    internal sealed class GetMasterConfigItemByMasterConfigItemIDFactory : IDomainObjectFactory<MasterConfigItem>
    {
        /// <summary>
        /// Name lookups make column order irrelevant, but a renamed or dropped column makes
        /// GetOrdinal throw before any later column is read.
        /// </summary>
        public MasterConfigItem Construct(IDataReader reader)
        {
            MasterConfigItem newMasterConfigItem = new MasterConfigItem();

            int masterConfigItemIDOrdinal = reader.GetOrdinal("MasterConfigItemID");

            if (!reader.IsDBNull(masterConfigItemIDOrdinal))
            {
                // The ID must come back as a 64-bit value; the typed getter expects the column's
                // own type and does not widen a 32-bit one.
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
                // GetBoolean needs a column the reader reports as Boolean; a numeric flag column
                // would fail the cast.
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
                // Read as Int16, which matches the Int16 width used for divisionID in the search
                // and insert commands.
                newMasterConfigItem.DivisionID = reader.GetInt16(divisionIDOrdinal);
            }

            // Nulls are not recorded anywhere, so a null column and an unset property look the
            // same to the caller.
            return newMasterConfigItem;
        }
    }
}
