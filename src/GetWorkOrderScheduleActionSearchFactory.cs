/*
 * Turns one row of the GetWorkOrderScheduleActionSearch result into a WorkOrderScheduleAction.
 * Each of the seven columns is found by name and copied only when it is not null. The row may list
 * these columns in any order but must contain all seven. The caller moves the reader, and
 * Construct reads only the current row.
 */
namespace BraveNor.LIMS.DAL.DataAccess
{
using System;
using System.Data;

using BraveNor.LIMS.DAL.BusinessEntities;

internal class GetWorkOrderScheduleActionSearchFactory : IDomainObjectFactory<WorkOrderScheduleAction>
{
    public WorkOrderScheduleAction Construct(IDataReader reader)
    {
        WorkOrderScheduleAction entity = new WorkOrderScheduleAction();

        // RCount is read from every row and stored on each entity. The search result must
        // therefore carry it as a column on each row, not apart from the rows.
        int ordRCount = reader.GetOrdinal("RCount");
        if (!reader.IsDBNull(ordRCount))
        {
            entity.RCount = reader.GetInt32(ordRCount);
        }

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

        // The entity is returned even when all columns were null, with its properties left at
        // their defaults.
        return entity;
    }
    }
    }
