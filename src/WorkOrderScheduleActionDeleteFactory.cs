/*
 * Builds the DeleteWorkOrderScheduleAction command for one action ID. It also maps that parameter
 * name back to the entity property, so a validation error raised by the procedure can be reported
 * against the property.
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

internal sealed class WorkOrderScheduleActionDeleteFactory : IDeleteFactory<int>, IDbToBusinessEntityNameMapper
{
    public DbCommand ConstructDeleteCommand(Database db, int WorkOrderScheduleActionID)
    {
        DbCommand cmd = db.GetStoredProcCommand("DeleteWorkOrderScheduleAction");

        // The parameter name here is PascalCase, and the mapper's case below must match it
        // exactly.
        db.AddInParameter(cmd, "WorkOrderScheduleActionID", DbType.Int32, WorkOrderScheduleActionID);

        return cmd;
    }

    /// <summary>
    /// Any name other than WorkOrderScheduleActionID throws ArgumentException.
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
