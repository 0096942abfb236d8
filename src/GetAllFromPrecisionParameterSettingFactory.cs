using BraveNor.LIMS.DAL.BusinessEntities;
using System;
using System.Data;

namespace BraveNor.LIMS.DAL.DataAccess
{
    /// <summary>
    /// Maps one GetAllFromPrecisionParameterSetting row to a PrecisionParameterSetting. Each typed
    /// getter must match the column's SQL type exactly.
    /// </summary>
    internal class GetAllFromPrecisionParameterSettingFactory : IDomainObjectFactory<PrecisionParameterSetting>
    {

        public PrecisionParameterSetting Construct(IDataReader reader)
        {
            PrecisionParameterSetting precisionParameterSetting = new PrecisionParameterSetting();
            // The ID is read as Int64, so the column must be bigint; GetInt32 would throw on it.
            int Ordinal = reader.GetOrdinal("PrecisionParameterSettingID");
            if (!reader.IsDBNull(Ordinal))
                precisionParameterSetting.PrecisionParameterSettingID = reader.GetInt64(Ordinal);
            int Ordinal1 = reader.GetOrdinal("Type");
            if (!reader.IsDBNull(Ordinal1))
                precisionParameterSetting.Type = reader.GetString(Ordinal1);
            int Ordinal2 = reader.GetOrdinal("StoreIn");
            if (!reader.IsDBNull(Ordinal2))
                precisionParameterSetting.StoreIn = reader.GetString(Ordinal2);
            int Ordinal3 = reader.GetOrdinal("Condition");
            if (!reader.IsDBNull(Ordinal3))
                precisionParameterSetting.Condition = reader.GetString(Ordinal3);
            int Ordinal4 = reader.GetOrdinal("Expression");
            if (!reader.IsDBNull(Ordinal4))
                precisionParameterSetting.Expression = reader.GetString(Ordinal4);
            int Ordinal5 = reader.GetOrdinal("UnitID");
            if (!reader.IsDBNull(Ordinal5))
                precisionParameterSetting.UnitID = reader.GetInt32(Ordinal5);
            int Ordinal6 = reader.GetOrdinal("DisplayFormat");
            if (!reader.IsDBNull(Ordinal6))
                precisionParameterSetting.DisplayFormat = reader.GetString(Ordinal6);
            int Ordinal7 = reader.GetOrdinal("Sequence");
            // Sequence and DivisionID are read with GetInt16, so their columns must be smallint.
            if (!reader.IsDBNull(Ordinal7))
                precisionParameterSetting.Sequence = reader.GetInt16(Ordinal7);
            int Ordinal8 = reader.GetOrdinal("BelongsTo");
            if (!reader.IsDBNull(Ordinal8))
                precisionParameterSetting.BelongsTo = reader.GetString(Ordinal8);
            int Ordinal9 = reader.GetOrdinal("RecordID");
            // RecordID is read as a string even though it ends in ID.
            if (!reader.IsDBNull(Ordinal9))
                precisionParameterSetting.RecordID = reader.GetString(Ordinal9);
            int Ordinal10 = reader.GetOrdinal("Flags");
            if (!reader.IsDBNull(Ordinal10))
                precisionParameterSetting.Flags = reader.GetInt32(Ordinal10);
            int Ordinal11 = reader.GetOrdinal("Active");
            if (!reader.IsDBNull(Ordinal11))
                precisionParameterSetting.Active = reader.GetBoolean(Ordinal11);
            int Ordinal12 = reader.GetOrdinal("DivisionID");
            if (!reader.IsDBNull(Ordinal12))
                precisionParameterSetting.DivisionID = reader.GetInt16(Ordinal12);
            int Ordinal13 = reader.GetOrdinal("LocationID");
            if (!reader.IsDBNull(Ordinal13))
                precisionParameterSetting.LocationID = reader.GetInt32(Ordinal13);
            int Ordinal14 = reader.GetOrdinal("LastUpdatedBy");
            if (!reader.IsDBNull(Ordinal14))
                precisionParameterSetting.LastUpdatedBy = reader.GetString(Ordinal14);
            int Ordinal15 = reader.GetOrdinal("LastUpdatedOn");
            if (!reader.IsDBNull(Ordinal15))
                precisionParameterSetting.LastUpdatedOn = reader.GetDateTime(Ordinal15);
            int Ordinal16 = reader.GetOrdinal("CreatedBy");
            if (!reader.IsDBNull(Ordinal16))
                precisionParameterSetting.CreatedBy = reader.GetString(Ordinal16);
            int Ordinal17 = reader.GetOrdinal("CreatedOn");
            if (!reader.IsDBNull(Ordinal17))
                precisionParameterSetting.CreatedOn = reader.GetDateTime(Ordinal17);
            // The parent ID uses the same Int64 type as the key. When it is NULL, the setting is
            // left with no parent value.
            int Ordinal18 = reader.GetOrdinal("ParentPrecisionParameterSettingID");
            if (!reader.IsDBNull(Ordinal18))
                precisionParameterSetting.ParentPrecisionParameterSettingID = reader.GetInt64(Ordinal18);
            return precisionParameterSetting;
        }

    }
}
