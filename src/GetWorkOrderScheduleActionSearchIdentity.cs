/*
 * Bundles the nine search arguments of GetWorkOrderScheduleActionSearch into one object, because
 * the selection factory receives a single value for each command it builds.
 */
namespace BraveNor.LIMS.DAL.DataAccess
{
using System;

using BraveNor.LIMS.DAL.BusinessEntities;

internal class GetWorkOrderScheduleActionSearchIdentity
{
    /// <summary>
    /// Copies every argument unchanged, with no range or null checks. A null CurrentPage or
    /// PageSize therefore reaches the command with no value.
    /// </summary>
    public GetWorkOrderScheduleActionSearchIdentity(int? workOrderScheduleActionID, int? workOrderScheduleID, DateTime? executionDateTime, int? workOrderID, int? taskID, int? flags, int? currentPage, int? pageSize, string sortBy)
    {
        WorkOrderScheduleActionID = workOrderScheduleActionID;
        WorkOrderScheduleID = workOrderScheduleID;
        ExecutionDateTime = executionDateTime;
        WorkOrderID = workOrderID;
        TaskID = taskID;
        Flags = flags;
        CurrentPage = currentPage;
        PageSize = pageSize;
        SortBy = sortBy;
    }

    public int? WorkOrderScheduleActionID { get; set; }

    public int? WorkOrderScheduleID { get; set; }

    public DateTime? ExecutionDateTime { get; set; }

    public int? WorkOrderID { get; set; }

    public int? TaskID { get; set; }

    public int? Flags { get; set; }

    public int? CurrentPage { get; set; }

    public int? PageSize { get; set; }

    /// <summary>
    /// SortBy is handed to the command as text, and this class puts no limit on its content.
    /// </summary>
    public string SortBy { get; set; }
    }
    }
