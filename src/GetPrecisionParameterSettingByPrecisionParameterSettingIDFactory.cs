/*
 * Builds one PrecisionParameterSetting from the current row of an IDataReader returned by the
 * by-ID stored procedure. Each column is looked up by name and checked for DBNull; when it holds a
 * value, it is copied into the matching property with a typed getter. A null column leaves that
 * property as the new object set it. The reader must already be positioned on a row, because
 * Construct never calls Read.
 */
using BraveNor.LIMS.DAL.BusinessEntities;
using System;
using System.Data;

namespace BraveNor.LIMS.DAL.DataAccess
{
    /// <summary>
    /// Keeps no state, so one instance can map any number of rows; it reads the same columns as the
    /// search factory except RCount.
    /// </summary>
    internal sealed class GetPrecisionParameterSettingByPrecisionParameterSettingIDFactory : IDomainObjectFactory<PrecisionParameterSetting>
    {
        public PrecisionParameterSetting Construct(IDataReader reader)
        {
            // A new object is created on every call, so rows never share an instance.
            PrecisionParameterSetting precisionParameterSetting = new PrecisionParameterSetting();
            int ordinal;

            // GetOrdinal throws when the named column is absent, so every column name used below
            // must appear in the procedure's result set even when its value is null.
            ordinal = reader.GetOrdinal("PrecisionParameterSettingID");
            // The typed getters do no conversion, so this column must come back as a 64-bit
            // integer (bigint); an int column here fails with InvalidCastException.
            if (!reader.IsDBNull(ordinal))
                precisionParameterSetting.PrecisionParameterSettingID = reader.GetInt64(ordinal);

            ordinal = reader.GetOrdinal("Type");
            if (!reader.IsDBNull(ordinal))
                precisionParameterSetting.Type = reader.GetString(ordinal);

            ordinal = reader.GetOrdinal("StoreIn");
            if (!reader.IsDBNull(ordinal))
                precisionParameterSetting.StoreIn = reader.GetString(ordinal);

            ordinal = reader.GetOrdinal("Condition");
            if (!reader.IsDBNull(ordinal))
                precisionParameterSetting.Condition = reader.GetString(ordinal);

            ordinal = reader.GetOrdinal("Expression");
            if (!reader.IsDBNull(ordinal))
                precisionParameterSetting.Expression = reader.GetString(ordinal);

            ordinal = reader.GetOrdinal("UnitID");
            if (!reader.IsDBNull(ordinal))
                precisionParameterSetting.UnitID = reader.GetInt32(ordinal);

            ordinal = reader.GetOrdinal("DisplayFormat");
            if (!reader.IsDBNull(ordinal))
                precisionParameterSetting.DisplayFormat = reader.GetString(ordinal);

            ordinal = reader.GetOrdinal("Sequence");
            // Sequence here and DivisionID below are read as 16-bit integers, so their columns
            // must be smallint.
            if (!reader.IsDBNull(ordinal))
                precisionParameterSetting.Sequence = reader.GetInt16(ordinal);

            ordinal = reader.GetOrdinal("BelongsTo");
            if (!reader.IsDBNull(ordinal))
                precisionParameterSetting.BelongsTo = reader.GetString(ordinal);

            ordinal = reader.GetOrdinal("RecordID");
            if (!reader.IsDBNull(ordinal))
                precisionParameterSetting.RecordID = reader.GetString(ordinal);

            ordinal = reader.GetOrdinal("Flags");
            if (!reader.IsDBNull(ordinal))
                precisionParameterSetting.Flags = reader.GetInt32(ordinal);

            ordinal = reader.GetOrdinal("Active");
            // GetBoolean expects a bit column; any other column type fails the cast rather than
            // being converted.
            if (!reader.IsDBNull(ordinal))
                precisionParameterSetting.Active = reader.GetBoolean(ordinal);

            ordinal = reader.GetOrdinal("DivisionID");
            if (!reader.IsDBNull(ordinal))
                precisionParameterSetting.DivisionID = reader.GetInt16(ordinal);

            ordinal = reader.GetOrdinal("LocationID");
            if (!reader.IsDBNull(ordinal))
                precisionParameterSetting.LocationID = reader.GetInt32(ordinal);

            ordinal = reader.GetOrdinal("LastUpdatedBy");
            if (!reader.IsDBNull(ordinal))
                precisionParameterSetting.LastUpdatedBy = reader.GetString(ordinal);

            ordinal = reader.GetOrdinal("LastUpdatedOn");
            if (!reader.IsDBNull(ordinal))
                precisionParameterSetting.LastUpdatedOn = reader.GetDateTime(ordinal);

            ordinal = reader.GetOrdinal("CreatedBy");
            if (!reader.IsDBNull(ordinal))
                precisionParameterSetting.CreatedBy = reader.GetString(ordinal);

            ordinal = reader.GetOrdinal("CreatedOn");
            if (!reader.IsDBNull(ordinal))
                precisionParameterSetting.CreatedOn = reader.GetDateTime(ordinal);

            ordinal = reader.GetOrdinal("ParentPrecisionParameterSettingID");
            if (!reader.IsDBNull(ordinal))
                precisionParameterSetting.ParentPrecisionParameterSettingID = reader.GetInt64(ordinal);

            // Columns that were DBNull were skipped, so those properties keep whatever the
            // PrecisionParameterSetting constructor set.
            return precisionParameterSetting;
        }
    }
}
