/*
 * Builds the UpdateWorkOrderScheduleAction command from an entity and maps its parameter names to
 * entity properties. It sends the same fields as the insert command, except that the ID goes in as
 * an input that selects the row. No ID is read back afterwards.
 */
namespace BraveNor.LIMS.DAL.DataAccess
{
using System;
using System.Globalization;
using System.Data;
using System.Data.Common;

using BraveNor.LIMS.DAL.DataAccess.Generic;

using BraveNor.LIMS.DAL.BusinessEntities;

using Microsoft.Practices.EnterpriseLibrary.Data;

internal class WorkOrderScheduleActionUpdateFactory : IDbToBusinessEntityNameMapper, IUpdateFactory<WorkOrderScheduleAction>
{
    public DbCommand ConstructUpdateCommand(Database db, WorkOrderScheduleAction workOrderScheduleAction)
    {
        DbCommand cmd = db.GetStoredProcCommand("UpdateWorkOrderScheduleAction");

        // The ID must already be set on the entity, because it is sent unchanged and decides which
        // row is updated.
        db.AddInParameter(cmd, "workOrderScheduleActionID", DbType.Int32, workOrderScheduleAction.WorkOrderScheduleActionID);

        db.AddInParameter(cmd, "workOrderScheduleID", DbType.Int32, workOrderScheduleAction.WorkOrderScheduleID);

        db.AddInParameter(cmd, "executionDateTime", DbType.DateTime, workOrderScheduleAction.ExecutionDateTime);

        db.AddInParameter(cmd, "workOrderID", DbType.Int32, workOrderScheduleAction.WorkOrderID);

        db.AddInParameter(cmd, "taskID", DbType.Int32, workOrderScheduleAction.TaskID);

        // Without a Flags value the parameter is added with no value; otherwise the Flags value is
        // sent.
        if (!workOrderScheduleAction.Flags.HasValue)
        {
            db.AddInParameter(cmd, "flags", DbType.Int32);
        }
        else
        {
            db.AddInParameter(cmd, "flags", DbType.Int32, workOrderScheduleAction.Flags);
        }

        return cmd;
    }

    /// <summary>
    /// Matching is case-sensitive: each camelCase name added above maps to its PascalCase property,
    /// for example "executionDateTime" to "ExecutionDateTime". Any other name throws
    /// ArgumentException.
    /// </summary>
    public string MapDbParameterToBusinessEntityProperty(string dbParameter)
    {
        switch (dbParameter)
        {
            case "workOrderScheduleActionID":
                return "WorkOrderScheduleActionID";
            case "workOrderScheduleID":
                return "WorkOrderScheduleID";
            case "executionDateTime":
                return "ExecutionDateTime";
            case "workOrderID":
                return "WorkOrderID";
            case "taskID":
                return "TaskID";
            case "flags":
                return "Flags";
            default:
                throw new ArgumentException(String.Format(CultureInfo.CurrentCulture, GenericResources.InvalidParameterName), dbParameter);
        }
    }
    }
    }
