/*
 * Builds one FormSourceSetting from a reader row of GetFormSourceSettingByFormSourceSettingID; the
 * repository passes it with the key to FindOne. It reads the same eight columns as
 * GetAllFromFormSourceSettingFactory, each by name. A column holding DBNull leaves its property at
 * the default the new entity starts with.
 */
using System;
using System.Data;

using BraveNor.LIMS.DAL.BusinessEntities;

namespace BraveNor.LIMS.DAL.DataAccess
{
	internal sealed class GetFormSourceSettingByFormSourceSettingIDFactory
		: IDomainObjectFactory<FormSourceSetting>
    {
		#region Public Methods

		public FormSourceSetting Construct(IDataReader reader)
		{
			FormSourceSetting FormSourceSetting = new FormSourceSetting();

			// A missing column makes GetOrdinal throw IndexOutOfRangeException, so the procedure
			// must return all eight columns, in any order.
			int FormSourceSettingID_Index = reader.GetOrdinal("FormSourceSettingID");

			// The IsDBNull guard comes first because typed getters such as GetInt32 do not return
			// null for a null column.
			if (!reader.IsDBNull(FormSourceSettingID_Index))
                FormSourceSetting.FormSourceSettingID = reader.GetInt32(FormSourceSettingID_Index);

			int FormSettingTypeID_Index = reader.GetOrdinal("FormSettingTypeID");

			if (!reader.IsDBNull(FormSettingTypeID_Index))
                FormSourceSetting.FormSettingTypeID = reader.GetInt32(FormSettingTypeID_Index);

			int Setting_Index = reader.GetOrdinal("Setting");

			if (!reader.IsDBNull(Setting_Index))
                FormSourceSetting.Setting = reader.GetString(Setting_Index);

			int Flags_Index = reader.GetOrdinal("Flags");

			if (!reader.IsDBNull(Flags_Index))
                FormSourceSetting.Flags = reader.GetInt32(Flags_Index);

			// GetDateTime and GetString must match the column types, or the reader's typed getter
			// fails.
			int CreatedOn_Index = reader.GetOrdinal("CreatedOn");

			if (!reader.IsDBNull(CreatedOn_Index))
                FormSourceSetting.CreatedOn = reader.GetDateTime(CreatedOn_Index);

			int CreatedBy_Index = reader.GetOrdinal("CreatedBy");

			if (!reader.IsDBNull(CreatedBy_Index))
                FormSourceSetting.CreatedBy = reader.GetString(CreatedBy_Index);

			int LastUpdatedOn_Index = reader.GetOrdinal("LastUpdatedOn");

			if (!reader.IsDBNull(LastUpdatedOn_Index))
                FormSourceSetting.LastUpdatedOn = reader.GetDateTime(LastUpdatedOn_Index);

			int LastUpdatedBy_Index = reader.GetOrdinal("LastUpdatedBy");

			if (!reader.IsDBNull(LastUpdatedBy_Index))
                FormSourceSetting.LastUpdatedBy = reader.GetString(LastUpdatedBy_Index);

			return FormSourceSetting;
        }

		#endregion Public Methods
    }
}
