/*
 * Builds the InsertWorkOrderScheduleAction command from an entity, copies the generated ID back
 * onto the entity, and maps parameter names to entity properties. ConstructInsertCommand must run
 * first, because it adds the output parameter that SetNewID reads. SetNewID only gets the new key
 * after the command has executed and that parameter has been filled.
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

internal sealed class WorkOrderScheduleActionInsertFactory : IDbToBusinessEntityNameMapper, IInsertFactory<WorkOrderScheduleAction>
{
    public DbCommand ConstructInsertCommand(Database db, WorkOrderScheduleAction workOrderScheduleAction)
    {
        DbCommand cmd = db.GetStoredProcCommand("InsertWorkOrderScheduleAction");

        db.AddInParameter(cmd, "workOrderScheduleID", DbType.Int32, workOrderScheduleAction.WorkOrderScheduleID);

        db.AddInParameter(cmd, "executionDateTime", DbType.DateTime, workOrderScheduleAction.ExecutionDateTime);

        db.AddInParameter(cmd, "workOrderID", DbType.Int32, workOrderScheduleAction.WorkOrderID);

        db.AddInParameter(cmd, "taskID", DbType.Int32, workOrderScheduleAction.TaskID);

        // Flags is nullable. Without a value the parameter is added with no value at all;
        // otherwise the Flags value is sent.
        if (!workOrderScheduleAction.Flags.HasValue)
        {
            db.AddInParameter(cmd, "flags", DbType.Int32);
        }
        else
        {
            db.AddInParameter(cmd, "flags", DbType.Int32, workOrderScheduleAction.Flags);
        }

        // The output parameter has size 4, the byte width of an Int32, and receives the ID the
        // procedure assigns.
        db.AddOutParameter(cmd, "workOrderScheduleActionID", DbType.Int32, 4);

        return cmd;
    }

    /// <summary>
    /// Reads the output parameter by name and writes it onto the same entity that was inserted. The
    /// cast to int throws if the parameter holds DBNull.
    /// </summary>
    public void SetNewID(Database db, DbCommand command, WorkOrderScheduleAction workOrderScheduleAction)
    {
        int workOrderScheduleActionID = (int)db.GetParameterValue(command, "WorkOrderScheduleActionID");
        workOrderScheduleAction.WorkOrderScheduleActionID = workOrderScheduleActionID;
    }

    /// <summary>
    /// Also maps the output name workOrderScheduleActionID, so an error that names it is reported
    /// against the ID property.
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
