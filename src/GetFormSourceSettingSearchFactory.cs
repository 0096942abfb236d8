/*
 * Builds one FormSourceSetting from a row of the GetFormSourceSettingSearch result for the
 * repository's search method. It reads RCount plus the same eight columns as the other
 * FormSourceSetting row factories, each by name. A property keeps its starting value when its
 * column holds DBNull.
 */
using System;
using System.Data;

using BraveNor.LIMS.DAL.BusinessEntities;

namespace BraveNor.LIMS.DAL.DataAccess
{
	internal class GetFormSourceSettingSearchFactory
		: IDomainObjectFactory<FormSourceSetting>
    {
		#region Public Methods

		public FormSourceSetting Construct(IDataReader reader)
		{
			FormSourceSetting formSourceSetting = new FormSourceSetting();

			// RCount is read first and stored on the entity, so the search result must include an
			// RCount column. Without it, GetOrdinal throws IndexOutOfRangeException before any
			// other field is read.
			int RCount_Index = reader.GetOrdinal("RCount");

			if (!reader.IsDBNull(RCount_Index))
                formSourceSetting.RCount = reader.GetInt32(RCount_Index);

			// The remaining columns follow the same pattern: find the column by name, and read it
			// with the typed getter only when it is not DBNull.
			int FormSourceSettingID_Index = reader.GetOrdinal("FormSourceSettingID");

			if (!reader.IsDBNull(FormSourceSettingID_Index))
                formSourceSetting.FormSourceSettingID = reader.GetInt32(FormSourceSettingID_Index);

			int FormSettingTypeID_Index = reader.GetOrdinal("FormSettingTypeID");

			if (!reader.IsDBNull(FormSettingTypeID_Index))
                formSourceSetting.FormSettingTypeID = reader.GetInt32(FormSettingTypeID_Index);

			int Setting_Index = reader.GetOrdinal("Setting");

			if (!reader.IsDBNull(Setting_Index))
                formSourceSetting.Setting = reader.GetString(Setting_Index);

			int Flags_Index = reader.GetOrdinal("Flags");

			if (!reader.IsDBNull(Flags_Index))
                formSourceSetting.Flags = reader.GetInt32(Flags_Index);

			// Date columns use GetDateTime and text columns use GetString; the getter must match
			// the column's type in the result.
			int CreatedOn_Index = reader.GetOrdinal("CreatedOn");

			if (!reader.IsDBNull(CreatedOn_Index))
                formSourceSetting.CreatedOn = reader.GetDateTime(CreatedOn_Index);

			int CreatedBy_Index = reader.GetOrdinal("CreatedBy");

			if (!reader.IsDBNull(CreatedBy_Index))
                formSourceSetting.CreatedBy = reader.GetString(CreatedBy_Index);

			int LastUpdatedOn_Index = reader.GetOrdinal("LastUpdatedOn");

			if (!reader.IsDBNull(LastUpdatedOn_Index))
                formSourceSetting.LastUpdatedOn = reader.GetDateTime(LastUpdatedOn_Index);

			int LastUpdatedBy_Index = reader.GetOrdinal("LastUpdatedBy");

			if (!reader.IsDBNull(LastUpdatedBy_Index))
                formSourceSetting.LastUpdatedBy = reader.GetString(LastUpdatedBy_Index);

			return formSourceSetting;
        }

		#endregion Public Methods
    }
}
