/*
 * Builds one SearchSetting from the data reader's current row. For each column, Construct looks up
 * the ordinal by name, skips the column when its value is DB null, and otherwise reads it with a
 * typed getter. Columns are found by name, so their order in the result set does not matter, but
 * every name listed must exist or GetOrdinal throws. The caller positions the reader on a row and
 * owns advancing and closing it.
 */
using System;
using System.Data;
using BraveNor.LIMS.DAL.BusinessEntities;

namespace BraveNor.LIMS.DAL.DataAccess
{
    /// <summary>
    /// SearchSetting Get All From SearchSetting factory
    /// </summary>
    internal class GetAllFromSearchSettingFactory : IDomainObjectFactory<SearchSetting>
	{
        #region Methods
        /// <summary>
        /// Reads only the row the reader is on and never calls Read, so one call yields one entity.
        /// </summary>
        public SearchSetting Construct(IDataReader reader)
        {
            SearchSetting field;

            field = new SearchSetting();

			// Typed getters do not convert, so each column's SQL type must match: SearchSettingID
			// is read as a 64-bit integer, while UserGroupID, LocationID and Flags are read as
			// 32-bit.
			int searchSettingIDIndex = reader.GetOrdinal("SearchSettingID");
            // A DB null skips the assignment, so the property keeps the value a new SearchSetting
            // starts with rather than one taken from the row.
            if (!reader.IsDBNull(searchSettingIDIndex))
			field.SearchSettingID = reader.GetInt64(searchSettingIDIndex);
     
            int nameIndex = reader.GetOrdinal("Name");
            if (!reader.IsDBNull(nameIndex))
			field.Name = reader.GetString(nameIndex);
     
            int descriptionIndex = reader.GetOrdinal("Description");
            if (!reader.IsDBNull(descriptionIndex))
			field.Description = reader.GetString(descriptionIndex);
     
            int searchTargetIndex = reader.GetOrdinal("SearchTarget");
            if (!reader.IsDBNull(searchTargetIndex))
			field.SearchTarget = reader.GetString(searchTargetIndex);
     
            int searchModelIndex = reader.GetOrdinal("SearchModel");
            if (!reader.IsDBNull(searchModelIndex))
			field.SearchModel = reader.GetString(searchModelIndex);
     
            int searchCriteriaJsonIndex = reader.GetOrdinal("SearchCriteriaJson");
            if (!reader.IsDBNull(searchCriteriaJsonIndex))
			field.SearchCriteriaJson = reader.GetString(searchCriteriaJsonIndex);
     
            int userNameIndex = reader.GetOrdinal("UserName");
            if (!reader.IsDBNull(userNameIndex))
			field.UserName = reader.GetString(userNameIndex);
     
            int userGroupIDIndex = reader.GetOrdinal("UserGroupID");
            if (!reader.IsDBNull(userGroupIDIndex))
			field.UserGroupID = reader.GetInt32(userGroupIDIndex);
     
            int locationIDIndex = reader.GetOrdinal("LocationID");
            if (!reader.IsDBNull(locationIDIndex))
			field.LocationID = reader.GetInt32(locationIDIndex);
     
            int flagsIndex = reader.GetOrdinal("Flags");
            if (!reader.IsDBNull(flagsIndex))
			field.Flags = reader.GetInt32(flagsIndex);
     
            int activeIndex = reader.GetOrdinal("Active");
            // Active is read as a boolean; a null column leaves the default in place, so null and
            // the default cannot be told apart afterwards.
            if (!reader.IsDBNull(activeIndex))
			field.Active = reader.GetBoolean(activeIndex);
     
            int createdByIndex = reader.GetOrdinal("CreatedBy");
            if (!reader.IsDBNull(createdByIndex))
			field.CreatedBy = reader.GetString(createdByIndex);
     
            int createdOnIndex = reader.GetOrdinal("CreatedOn");
            if (!reader.IsDBNull(createdOnIndex))
			field.CreatedOn = reader.GetDateTime(createdOnIndex);
     
            int lastUpdatedByIndex = reader.GetOrdinal("LastUpdatedBy");
            if (!reader.IsDBNull(lastUpdatedByIndex))
			field.LastUpdatedBy = reader.GetString(lastUpdatedByIndex);
     
			int lastUpdatedOnIndex = reader.GetOrdinal("LastUpdatedOn");
            if (!reader.IsDBNull(lastUpdatedOnIndex))
			field.LastUpdatedOn = reader.GetDateTime(lastUpdatedOnIndex);

            // Each call creates and returns a new instance, so rows never share an object.
            return field;
        }
        #endregion

    }
}
