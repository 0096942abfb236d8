/*
 * Builds the GetWorkOrderScheduleActionSearch command from a search identity and maps its
 * parameter names back to entity properties. Each identity property becomes one input parameter.
 * The nine names used here must match both the procedure's parameters and the nine cases in the
 * mapper. When the procedure raises a validation error naming one of these parameters, the
 * repository uses this mapper to report it under the property name.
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

internal sealed class GetWorkOrderScheduleActionSearchSelectionFactory : ISelectionFactory<GetWorkOrderScheduleActionSearchIdentity>, IDbToBusinessEntityNameMapper
{
    /// <summary>
    /// The identity is read without a null check, so a null identity throws NullReferenceException
    /// at the first parameter.
    /// </summary>
    public DbCommand ConstructSelectCommand(Database db, GetWorkOrderScheduleActionSearchIdentity domainObject)
    {
        DbCommand cmd = db.GetStoredProcCommand("GetWorkOrderScheduleActionSearch");

        db.AddInParameter(cmd, "workOrderScheduleActionID", DbType.Int32, domainObject.WorkOrderScheduleActionID);

        db.AddInParameter(cmd, "workOrderScheduleID", DbType.Int32, domainObject.WorkOrderScheduleID);

        // Nullable values are passed as they are. A filter without a value is still added as a
        // parameter, so the procedure always receives all nine parameters.
        db.AddInParameter(cmd, "executionDateTime", DbType.DateTime, domainObject.ExecutionDateTime);

        db.AddInParameter(cmd, "workOrderID", DbType.Int32, domainObject.WorkOrderID);

        db.AddInParameter(cmd, "taskID", DbType.Int32, domainObject.TaskID);

        db.AddInParameter(cmd, "flags", DbType.Int32, domainObject.Flags);

        // Paging values are passed untouched. For example, currentPage 2 with pageSize 20 reaches
        // the procedure as exactly those two integers.
        db.AddInParameter(cmd, "currentPage", DbType.Int32, domainObject.CurrentPage);

        db.AddInParameter(cmd, "pageSize", DbType.Int32, domainObject.PageSize);

        db.AddInParameter(cmd, "sortBy", DbType.String, domainObject.SortBy);

        return cmd;
    }

    /// <summary>
    /// Keys are the camelCase names added above, and matching is case-sensitive. For example,
    /// "taskID" returns "TaskID", while "TaskID" throws ArgumentException.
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
            case "currentPage":
                return "CurrentPage";
            case "pageSize":
                return "PageSize";
            case "sortBy":
                return "SortBy";
            default:
                throw new ArgumentException(String.Format(CultureInfo.CurrentCulture, GenericResources.InvalidParameterName), dbParameter);
        }
    }
    }
    }
