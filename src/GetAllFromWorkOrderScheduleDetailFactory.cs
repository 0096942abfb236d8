/*
 * Turns one row of the GetAllFromWorkOrderScheduleDetail result into a WorkOrderScheduleDetail
 * entity. The caller puts the reader on a row and calls Construct once for each row, because
 * Construct never moves the reader itself. Each column is looked up by name, checked for database
 * null and read with the typed getter that matches its entity property. Column order in the result
 * therefore does not matter, but every named column must be present. A null column is skipped, so
 * that property keeps the value the new entity was given.
 */
namespace BraveNor.LIMS.DAL.DataAccess
{
using System;
using System.Data;

using BraveNor.LIMS.DAL.BusinessEntities;

/// <summary>
/// Holds no state, so one instance can build any number of rows.
/// </summary>
internal class GetAllFromWorkOrderScheduleDetailFactory : IDomainObjectFactory<WorkOrderScheduleDetail>
{
    /// <summary>
    /// Reads 27 columns by name. GetOrdinal throws IndexOutOfRangeException when a name is missing
    /// from the result, so dropping any of these columns from the procedure makes every call fail.
    /// </summary>
    public WorkOrderScheduleDetail Construct(IDataReader reader)
    {
        // A fresh entity is made for each row, so no value from one row carries into the next. Any
        // property whose column is null keeps the value this constructor gives it.
        WorkOrderScheduleDetail entity = new WorkOrderScheduleDetail();

        // Each typed getter must match the column's stored type. SqlDataReader, for example,
        // throws InvalidCastException when a bigint column is read with GetInt32, instead of
        // converting the value.
        int ordWorkOrderScheduleDetailID = reader.GetOrdinal("WorkOrderScheduleDetailID");
        if (!reader.IsDBNull(ordWorkOrderScheduleDetailID))
        {
            entity.WorkOrderScheduleDetailID = reader.GetInt32(ordWorkOrderScheduleDetailID);
        }

        int ordBelongsTo = reader.GetOrdinal("BelongsTo");
        if (!reader.IsDBNull(ordBelongsTo))
        {
            entity.BelongsTo = reader.GetString(ordBelongsTo);
        }

        int ordRecordID = reader.GetOrdinal("RecordID");
        if (!reader.IsDBNull(ordRecordID))
        {
            entity.RecordID = reader.GetString(ordRecordID);
        }

        int ordIsDisabled = reader.GetOrdinal("IsDisabled");
        if (!reader.IsDBNull(ordIsDisabled))
        {
            entity.IsDisabled = reader.GetBoolean(ordIsDisabled);
        }

        int ordIsDisabledOn = reader.GetOrdinal("IsDisabledOn");
        if (!reader.IsDBNull(ordIsDisabledOn))
        {
            entity.IsDisabledOn = reader.GetDateTime(ordIsDisabledOn);
        }

        int ordIsDisabledBy = reader.GetOrdinal("IsDisabledBy");
        if (!reader.IsDBNull(ordIsDisabledBy))
        {
            entity.IsDisabledBy = reader.GetString(ordIsDisabledBy);
        }

        int ordTaskCategory = reader.GetOrdinal("TaskCategory");
        if (!reader.IsDBNull(ordTaskCategory))
        {
            entity.TaskCategory = reader.GetString(ordTaskCategory);
        }

        // Cost is read with GetDecimal, so the column must hold a decimal-compatible SQL type.
        int ordCost = reader.GetOrdinal("Cost");
        if (!reader.IsDBNull(ordCost))
        {
            entity.Cost = reader.GetDecimal(ordCost);
        }

        int ordTaskToPerform = reader.GetOrdinal("TaskToPerform");
        if (!reader.IsDBNull(ordTaskToPerform))
        {
            entity.TaskToPerform = reader.GetString(ordTaskToPerform);
        }

        int ordFrequency = reader.GetOrdinal("Frequency");
        if (!reader.IsDBNull(ordFrequency))
        {
            entity.Frequency = reader.GetInt32(ordFrequency);
        }

        int ordWarningPeriod = reader.GetOrdinal("WarningPeriod");
        if (!reader.IsDBNull(ordWarningPeriod))
        {
            entity.WarningPeriod = reader.GetInt32(ordWarningPeriod);
        }

        int ordGracePeriod = reader.GetOrdinal("GracePeriod");
        if (!reader.IsDBNull(ordGracePeriod))
        {
            entity.GracePeriod = reader.GetInt32(ordGracePeriod);
        }

        int ordWarningGracePeriod = reader.GetOrdinal("WarningGracePeriod");
        if (!reader.IsDBNull(ordWarningGracePeriod))
        {
            entity.WarningGracePeriod = reader.GetInt32(ordWarningGracePeriod);
        }

        // SendWarningEmail is read as text, so the property receives whatever string the column
        // holds.
        int ordSendWarningEmail = reader.GetOrdinal("SendWarningEmail");
        if (!reader.IsDBNull(ordSendWarningEmail))
        {
            entity.SendWarningEmail = reader.GetString(ordSendWarningEmail);
        }

        int ordNextEventDate = reader.GetOrdinal("NextEventDate");
        if (!reader.IsDBNull(ordNextEventDate))
        {
            entity.NextEventDate = reader.GetDateTime(ordNextEventDate);
        }

        int ordRepetitionSetting = reader.GetOrdinal("RepetitionSetting");
        if (!reader.IsDBNull(ordRepetitionSetting))
        {
            entity.RepetitionSetting = reader.GetString(ordRepetitionSetting);
        }

        int ordMaxRuns = reader.GetOrdinal("MaxRuns");
        if (!reader.IsDBNull(ordMaxRuns))
        {
            entity.MaxRuns = reader.GetInt32(ordMaxRuns);
        }

        int ordRepetitionTypeID = reader.GetOrdinal("RepetitionTypeID");
        if (!reader.IsDBNull(ordRepetitionTypeID))
        {
            entity.RepetitionTypeID = reader.GetInt32(ordRepetitionTypeID);
        }

        int ordActive = reader.GetOrdinal("Active");
        if (!reader.IsDBNull(ordActive))
        {
            entity.Active = reader.GetBoolean(ordActive);
        }

        int ordCreatedBy = reader.GetOrdinal("CreatedBy");
        if (!reader.IsDBNull(ordCreatedBy))
        {
            entity.CreatedBy = reader.GetString(ordCreatedBy);
        }

        int ordCreatedOn = reader.GetOrdinal("CreatedOn");
        if (!reader.IsDBNull(ordCreatedOn))
        {
            entity.CreatedOn = reader.GetDateTime(ordCreatedOn);
        }

        int ordLastUpdatedBy = reader.GetOrdinal("LastUpdatedBy");
        if (!reader.IsDBNull(ordLastUpdatedBy))
        {
            entity.LastUpdatedBy = reader.GetString(ordLastUpdatedBy);
        }

        int ordLastUpdatedOn = reader.GetOrdinal("LastUpdatedOn");
        if (!reader.IsDBNull(ordLastUpdatedOn))
        {
            entity.LastUpdatedOn = reader.GetDateTime(ordLastUpdatedOn);
        }

        int ordFlags = reader.GetOrdinal("Flags");
        if (!reader.IsDBNull(ordFlags))
        {
            entity.Flags = reader.GetInt32(ordFlags);
        }

        int ordLastRunAt = reader.GetOrdinal("LastRunAt");
        if (!reader.IsDBNull(ordLastRunAt))
        {
            entity.LastRunAt = reader.GetDateTime(ordLastRunAt);
        }

        int ordEndDateTime = reader.GetOrdinal("EndDateTime");
        if (!reader.IsDBNull(ordEndDateTime))
        {
            entity.EndDateTime = reader.GetDateTime(ordEndDateTime);
        }

        int ordStartDateTime = reader.GetOrdinal("StartDateTime");
        if (!reader.IsDBNull(ordStartDateTime))
        {
            entity.StartDateTime = reader.GetDateTime(ordStartDateTime);
        }

        // An entity is returned even when every column was null, and in that case all its
        // properties keep their defaults.
        return entity;
    }
    }
    }
