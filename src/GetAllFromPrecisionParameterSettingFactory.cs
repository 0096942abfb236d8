/*
 * Builds one PrecisionParameterSetting from the reader's current row, copying each named column
 * onto the property of the same name. Each column is found by name and checked for DBNull before
 * it is read, so a NULL column leaves that property at the value a new PrecisionParameterSetting
 * starts with. Each column is read with a getter that matches its stored type. The factory keeps
 * no state, and Construct never advances the reader, so the caller must call Read before each
 * call.
 */
using BraveNor.LIMS.DAL.BusinessEntities;
using System;
using System.Data;

namespace BraveNor.LIMS.DAL.DataAccess
{
    internal class GetAllFromPrecisionParameterSettingFactory : IDomainObjectFactory<PrecisionParameterSetting>
    {

        /// <summary>
        /// Reads only the current row. GetOrdinal throws IndexOutOfRangeException when a name is
        /// missing from the result set, so the query must return every column named here, even when
        /// its value is NULL.
        /// </summary>
        public PrecisionParameterSetting Construct(IDataReader reader)
        {
            PrecisionParameterSetting precisionParameterSetting = new PrecisionParameterSetting();
            // The key is read with GetInt64, so the column must come back as a 64-bit integer.
            // Typed getters do not convert a value of another stored width.
            int precisionParameterSettingIDOrdinal = reader.GetOrdinal("PrecisionParameterSettingID");
            if (!reader.IsDBNull(precisionParameterSettingIDOrdinal))
                precisionParameterSetting.PrecisionParameterSettingID = reader.GetInt64(precisionParameterSettingIDOrdinal);
            int typeOrdinal = reader.GetOrdinal("Type");
            if (!reader.IsDBNull(typeOrdinal))
                precisionParameterSetting.Type = reader.GetString(typeOrdinal);
            int storeInOrdinal = reader.GetOrdinal("StoreIn");
            if (!reader.IsDBNull(storeInOrdinal))
                precisionParameterSetting.StoreIn = reader.GetString(storeInOrdinal);
            int conditionOrdinal = reader.GetOrdinal("Condition");
            if (!reader.IsDBNull(conditionOrdinal))
                precisionParameterSetting.Condition = reader.GetString(conditionOrdinal);
            int expressionOrdinal = reader.GetOrdinal("Expression");
            if (!reader.IsDBNull(expressionOrdinal))
                precisionParameterSetting.Expression = reader.GetString(expressionOrdinal);
            int unitIDOrdinal = reader.GetOrdinal("UnitID");
            if (!reader.IsDBNull(unitIDOrdinal))
                precisionParameterSetting.UnitID = reader.GetInt32(unitIDOrdinal);
            int displayFormatOrdinal = reader.GetOrdinal("DisplayFormat");
            if (!reader.IsDBNull(displayFormatOrdinal))
                precisionParameterSetting.DisplayFormat = reader.GetString(displayFormatOrdinal);
            // Sequence and DivisionID are read with GetInt16, so these columns must come back as
            // 16-bit integers. Changing either column to a wider type would require changing the
            // getter here as well.
            int sequenceOrdinal = reader.GetOrdinal("Sequence");
            if (!reader.IsDBNull(sequenceOrdinal))
                precisionParameterSetting.Sequence = reader.GetInt16(sequenceOrdinal);
            int belongsToOrdinal = reader.GetOrdinal("BelongsTo");
            if (!reader.IsDBNull(belongsToOrdinal))
                precisionParameterSetting.BelongsTo = reader.GetString(belongsToOrdinal);
            int recordIDOrdinal = reader.GetOrdinal("RecordID");
            if (!reader.IsDBNull(recordIDOrdinal))
                precisionParameterSetting.RecordID = reader.GetString(recordIDOrdinal);
            int flagsOrdinal = reader.GetOrdinal("Flags");
            if (!reader.IsDBNull(flagsOrdinal))
                precisionParameterSetting.Flags = reader.GetInt32(flagsOrdinal);
            // The IsDBNull guard means a NULL Active leaves the property at its initial value,
            // rather than making the typed GetBoolean read fail.
            int activeOrdinal = reader.GetOrdinal("Active");
            if (!reader.IsDBNull(activeOrdinal))
                precisionParameterSetting.Active = reader.GetBoolean(activeOrdinal);
            int divisionIDOrdinal = reader.GetOrdinal("DivisionID");
            if (!reader.IsDBNull(divisionIDOrdinal))
                precisionParameterSetting.DivisionID = reader.GetInt16(divisionIDOrdinal);
            int locationIDOrdinal = reader.GetOrdinal("LocationID");
            if (!reader.IsDBNull(locationIDOrdinal))
                precisionParameterSetting.LocationID = reader.GetInt32(locationIDOrdinal);
            int lastUpdatedByOrdinal = reader.GetOrdinal("LastUpdatedBy");
            if (!reader.IsDBNull(lastUpdatedByOrdinal))
                precisionParameterSetting.LastUpdatedBy = reader.GetString(lastUpdatedByOrdinal);
            int lastUpdatedOnOrdinal = reader.GetOrdinal("LastUpdatedOn");
            if (!reader.IsDBNull(lastUpdatedOnOrdinal))
                precisionParameterSetting.LastUpdatedOn = reader.GetDateTime(lastUpdatedOnOrdinal);
            int createdByOrdinal = reader.GetOrdinal("CreatedBy");
            if (!reader.IsDBNull(createdByOrdinal))
                precisionParameterSetting.CreatedBy = reader.GetString(createdByOrdinal);
            int createdOnOrdinal = reader.GetOrdinal("CreatedOn");
            if (!reader.IsDBNull(createdOnOrdinal))
                precisionParameterSetting.CreatedOn = reader.GetDateTime(createdOnOrdinal);
            // The parent key uses the same 64-bit read as the row's own key at the top, so both
            // columns must share that type.
            int parentPrecisionParameterSettingIDOrdinal = reader.GetOrdinal("ParentPrecisionParameterSettingID");
            if (!reader.IsDBNull(parentPrecisionParameterSettingIDOrdinal))
                precisionParameterSetting.ParentPrecisionParameterSettingID = reader.GetInt64(parentPrecisionParameterSettingIDOrdinal);
            return precisionParameterSetting;
        }

    }
}
