/*
 * Builds one FormSourceSetting from the current reader row of the GetAllFromFormSourceSetting
 * procedure. The repository hands it to the base Find together with the selection factory. Each of
 * the eight columns is found by name, and a column holding DBNull leaves its property at the value
 * the new entity starts with.
 */
using System;
using System.Data;

using BraveNor.LIMS.DAL.BusinessEntities;

namespace BraveNor.LIMS.DAL.DataAccess
{
	internal class GetAllFromFormSourceSettingFactory
		: IDomainObjectFactory<FormSourceSetting>
    {
		#region Public Methods

		public FormSourceSetting Construct(IDataReader reader)
		{
			FormSourceSetting formSourceSetting = new FormSourceSetting();

			// GetOrdinal matches by column name, so the procedure's column order does not matter,
			// but a missing column throws IndexOutOfRangeException.
			int FormSourceSettingID_Index = reader.GetOrdinal("FormSourceSettingID");

			// IsDBNull is checked first because typed getters such as GetInt32 do not return null
			// for a null column.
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

			// Dates use GetDateTime and text uses GetString; each getter must match the column's
			// type in the result.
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
