/*
 * Turns one row of the GetSearchSettingBySearchSettingID result set into a SearchSetting.
 * Construct reads the row the reader is already positioned on, finds each column by name, and
 * copies it onto a new entity only when it is not DBNull. The repository hands this factory to
 * FindOne together with GetSearchSettingBySearchSettingIDSelectionFactory, which builds the stored
 * procedure call.
 */
namespace BraveNor.LIMS.DAL.DataAccess
{
	using System;
	using System.Data;
	using BraveNor.LIMS.DAL.BusinessEntities;
	/// <summary>
	/// IDomainObjectFactory implementation for GetSearchSettingBySearchSettingID
	/// </summary>
	internal sealed class GetSearchSettingBySearchSettingIDFactory : IDomainObjectFactory<SearchSetting>
	{		/// <summary>
		/// Constructs a <see cref="SearchSetting" /> based on values in a <see cref="IDataReader" />.
		/// </summary>
		/// <param name='reader'>Reader to get values from.</param>
		/// <returns>Constructed <see cref="SearchSetting" />.</returns>
		public SearchSetting Construct(IDataReader reader)
		{
			// A fresh entity is made per call, so a NULL column leaves its property at whatever
			// SearchSetting starts with rather than a value from an earlier row.
			SearchSetting searchSetting = new SearchSetting();
			
			// SearchSettingID column
			int SearchSettingIDColumnIndex = reader.GetOrdinal("SearchSettingID");
			// Ordinals are looked up by name on every call, so column order in the result set does
			// not matter. A missing column makes GetOrdinal fail before any later column is read.
			if (!reader.IsDBNull(SearchSettingIDColumnIndex))
			{
				// The typed getters expect the column to already hold that type. This one needs a
				// 64-bit integer, while UserGroupID, LocationID and Flags below are read as
				// 32-bit.
				searchSetting.SearchSettingID = reader.GetInt64(SearchSettingIDColumnIndex);
			}

			// Name column
			int NameColumnIndex = reader.GetOrdinal("Name");
			if (!reader.IsDBNull(NameColumnIndex))
			{
				searchSetting.Name = reader.GetString(NameColumnIndex);
			}

			// Description column
			int DescriptionColumnIndex = reader.GetOrdinal("Description");
			if (!reader.IsDBNull(DescriptionColumnIndex))
			{
				searchSetting.Description = reader.GetString(DescriptionColumnIndex);
			}

			// SearchTarget column
			int SearchTargetColumnIndex = reader.GetOrdinal("SearchTarget");
			if (!reader.IsDBNull(SearchTargetColumnIndex))
			{
				searchSetting.SearchTarget = reader.GetString(SearchTargetColumnIndex);
			}

			// SearchModel column
			int SearchModelColumnIndex = reader.GetOrdinal("SearchModel");
			if (!reader.IsDBNull(SearchModelColumnIndex))
			{
				searchSetting.SearchModel = reader.GetString(SearchModelColumnIndex);
			}

			// SearchCriteriaJson column
			int SearchCriteriaJsonColumnIndex = reader.GetOrdinal("SearchCriteriaJson");
			if (!reader.IsDBNull(SearchCriteriaJsonColumnIndex))
			{
				searchSetting.SearchCriteriaJson = reader.GetString(SearchCriteriaJsonColumnIndex);
			}

			// UserName column
			int UserNameColumnIndex = reader.GetOrdinal("UserName");
			if (!reader.IsDBNull(UserNameColumnIndex))
			{
				searchSetting.UserName = reader.GetString(UserNameColumnIndex);
			}

			// UserGroupID column
			int UserGroupIDColumnIndex = reader.GetOrdinal("UserGroupID");
			if (!reader.IsDBNull(UserGroupIDColumnIndex))
			{
				searchSetting.UserGroupID = reader.GetInt32(UserGroupIDColumnIndex);
			}

			// LocationID column
			int LocationIDColumnIndex = reader.GetOrdinal("LocationID");
			if (!reader.IsDBNull(LocationIDColumnIndex))
			{
				searchSetting.LocationID = reader.GetInt32(LocationIDColumnIndex);
			}

			// Flags column
			int FlagsColumnIndex = reader.GetOrdinal("Flags");
			if (!reader.IsDBNull(FlagsColumnIndex))
			{
				searchSetting.Flags = reader.GetInt32(FlagsColumnIndex);
			}

			// Active column
			int ActiveColumnIndex = reader.GetOrdinal("Active");
			if (!reader.IsDBNull(ActiveColumnIndex))
			{
				// Active is read with GetBoolean, so the column must come back as a boolean type
				// rather than a number.
				searchSetting.Active = reader.GetBoolean(ActiveColumnIndex);
			}

			// CreatedBy column
			int CreatedByColumnIndex = reader.GetOrdinal("CreatedBy");
			if (!reader.IsDBNull(CreatedByColumnIndex))
			{
				searchSetting.CreatedBy = reader.GetString(CreatedByColumnIndex);
			}

			// CreatedOn column
			int CreatedOnColumnIndex = reader.GetOrdinal("CreatedOn");
			if (!reader.IsDBNull(CreatedOnColumnIndex))
			{
				// CreatedOn and LastUpdatedOn are copied exactly as the reader returns them.
				searchSetting.CreatedOn = reader.GetDateTime(CreatedOnColumnIndex);
			}

			// LastUpdatedBy column
			int LastUpdatedByColumnIndex = reader.GetOrdinal("LastUpdatedBy");
			if (!reader.IsDBNull(LastUpdatedByColumnIndex))
			{
				searchSetting.LastUpdatedBy = reader.GetString(LastUpdatedByColumnIndex);
			}

			// LastUpdatedOn column
			int LastUpdatedOnColumnIndex = reader.GetOrdinal("LastUpdatedOn");
			if (!reader.IsDBNull(LastUpdatedOnColumnIndex))
			{
				searchSetting.LastUpdatedOn = reader.GetDateTime(LastUpdatedOnColumnIndex);
			}

			// Only the non-NULL columns have been applied. Nothing here checks that
			// SearchSettingID was present, so a row with a NULL ID yields an entity with its ID
			// unset.
			return searchSetting;
		}
	}
}
