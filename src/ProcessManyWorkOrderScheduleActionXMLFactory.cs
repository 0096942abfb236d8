/*
 * Turns one row of the ProcessManyWorkOrderScheduleActionXML result into a
 * WorkOrderScheduleAction. It reads the search reader's columns without RCount and adds
 * ActionRequired, looking up each column by name and copying it only when it is not null. The
 * caller puts the reader on each row before calling Construct.
 */
namespace BraveNor.LIMS.DAL.DataAccess
{
using System;
using System.Data;

using BraveNor.LIMS.DAL.BusinessEntities;

internal class ProcessManyWorkOrderScheduleActionXMLFactory : IDomainObjectFactory<WorkOrderScheduleAction>
{
    /// <summary>
    /// GetOrdinal throws IndexOutOfRangeException if any of the seven column names is missing from
    /// the result.
    /// </summary>
    public WorkOrderScheduleAction Construct(IDataReader reader)
    {
        WorkOrderScheduleAction entity = new WorkOrderScheduleAction();

        int ordWorkOrderScheduleActionID = reader.GetOrdinal("WorkOrderScheduleActionID");
        if (!reader.IsDBNull(ordWorkOrderScheduleActionID))
        {
            entity.WorkOrderScheduleActionID = reader.GetInt32(ordWorkOrderScheduleActionID);
        }

        int ordWorkOrderScheduleID = reader.GetOrdinal("WorkOrderScheduleID");
        if (!reader.IsDBNull(ordWorkOrderScheduleID))
        {
            entity.WorkOrderScheduleID = reader.GetInt32(ordWorkOrderScheduleID);
        }

        int ordExecutionDateTime = reader.GetOrdinal("ExecutionDateTime");
        if (!reader.IsDBNull(ordExecutionDateTime))
        {
            entity.ExecutionDateTime = reader.GetDateTime(ordExecutionDateTime);
        }

        int ordWorkOrderID = reader.GetOrdinal("WorkOrderID");
        if (!reader.IsDBNull(ordWorkOrderID))
        {
            entity.WorkOrderID = reader.GetInt32(ordWorkOrderID);
        }

        int ordTaskID = reader.GetOrdinal("TaskID");
        if (!reader.IsDBNull(ordTaskID))
        {
            entity.TaskID = reader.GetInt32(ordTaskID);
        }

        int ordFlags = reader.GetOrdinal("Flags");
        if (!reader.IsDBNull(ordFlags))
        {
            entity.Flags = reader.GetInt32(ordFlags);
        }

        // ActionRequired is read as text. The result must include this column, which the search
        // row reader does not read.
        int ordActionRequired = reader.GetOrdinal("ActionRequired");
        if (!reader.IsDBNull(ordActionRequired))
        {
            entity.ActionRequired = reader.GetString(ordActionRequired);
        }

        // A new entity is returned for each row, and null columns leave their properties at their
        // defaults.
        return entity;
    }
    }
    }
