/*
 * Turns one row of a search or by-field result set into a PrecisionParameterSetting, and also
 * reads the RCount column that the by-ID mapper skips. The repository's paged search and its
 * by-field lookup both use it, so both stored procedures must return these same column names. Each
 * column is looked up by name and skipped when DBNull; otherwise it is copied with a typed getter.
 * The caller must position the reader on a row before calling Construct.
 */
using BraveNor.LIMS.DAL.BusinessEntities;
using System;
using System.Data;

namespace BraveNor.LIMS.DAL.DataAccess
{
    /// <summary>
    /// Unlike the by-ID factory this class is not sealed, but it keeps no fields, so one instance
    /// can map every row.
    /// </summary>
    internal class GetPrecisionParameterSettingSearchFactory : IDomainObjectFactory<PrecisionParameterSetting>
    {
        public PrecisionParameterSetting Construct(IDataReader reader)
        {
            PrecisionParameterSetting precisionParameterSetting = new PrecisionParameterSetting();
            int ordinal;

            // RCount is the only column not in the by-ID mapping; since GetOrdinal throws on an
            // unknown name, a result set without RCount cannot be read by this factory.
            ordinal = reader.GetOrdinal("RCount");
            if (!reader.IsDBNull(ordinal))
                precisionParameterSetting.RCount = reader.GetInt32(ordinal);

            ordinal = reader.GetOrdinal("PrecisionParameterSettingID");
            // GetInt64 does no widening, so the ID column must be bigint; the same holds for
            // ParentPrecisionParameterSettingID at the end.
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
            // Sequence and DivisionID are read as Int16, so those columns must be smallint, while
            // UnitID, Flags and LocationID are read with GetInt32 and must be int.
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
            // Both audit dates use GetDateTime, so those columns must hold a date/time type and
            // not text.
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

            // Null columns were skipped, leaving those properties at the values the constructor
            // gave them.
            return precisionParameterSetting;
        }
    }
}
