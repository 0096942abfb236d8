/*
 * Builds the ProcessManyWorkOrderScheduleActionXML command, which takes one XML text parameter,
 * and maps that parameter's name for error reporting.
 */
namespace BraveNor.LIMS.DAL.DataAccess
{
using System;
using System.Data;
using System.Data.Common;

using BraveNor.LIMS.DAL.DataAccess.Generic;

using BraveNor.LIMS.DAL.BusinessEntities;

using Microsoft.Practices.EnterpriseLibrary.Data;

internal sealed class ProcessManyWorkOrderScheduleActionXMLSelectionFactory : ISelectionFactory<string>, IDbToBusinessEntityNameMapper
{
    public DbCommand ConstructSelectCommand(Database db, string itemXML)
    {
        DbCommand cmd = db.GetStoredProcCommand("ProcessManyWorkOrderScheduleActionXML");

        // The XML string is sent as it is with DbType.String; nothing here parses or checks it.
        db.AddInParameter(cmd, "XML", DbType.String, itemXML);

        return cmd;
    }

    public string MapDbParameterToBusinessEntityProperty(string dbParameter)
    {
        switch (dbParameter)
        {
            case "XML":
                return "XML";
            default:
                // This mapper's exception message is just the rejected name, with no resource
                // text, unlike the other mappers.
                throw new ArgumentException(dbParameter);
        }
    }
    }
    }
