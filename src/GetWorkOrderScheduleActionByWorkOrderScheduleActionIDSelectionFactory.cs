/*
 * Builds the command that fetches one work order schedule action by its integer ID. It also maps
 * that procedure's one parameter name back to the entity property, so a database error can be
 * reported against the property.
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

internal sealed class GetWorkOrderScheduleActionByWorkOrderScheduleActionIDSelectionFactory : ISelectionFactory<int>, IDbToBusinessEntityNameMapper
{
    /// <summary>
    /// The ID is passed exactly as given. Zero or negative values are not checked here and reach
    /// the procedure unchanged.
    /// </summary>
    public DbCommand ConstructSelectCommand(Database db, int WorkOrderScheduleActionID)
    {
        DbCommand cmd = db.GetStoredProcCommand("GetWorkOrderScheduleActionByWorkOrderScheduleActionID");

        db.AddInParameter(cmd, "WorkOrderScheduleActionID", DbType.Int32, WorkOrderScheduleActionID);

        return cmd;
    }

    /// <summary>
    /// Only the exact name WorkOrderScheduleActionID maps, and the match is case-sensitive. Any
    /// other name throws ArgumentException.
    /// </summary>
    public string MapDbParameterToBusinessEntityProperty(string dbParameter)
    {
        switch (dbParameter)
        {
            case "WorkOrderScheduleActionID":
                return "WorkOrderScheduleActionID";
            default:
                throw new ArgumentException(String.Format(CultureInfo.CurrentCulture, GenericResources.InvalidParameterName), dbParameter);
        }
    }
    }
    }
