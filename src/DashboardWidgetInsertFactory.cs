/*
 * Builds the stored procedure command that inserts one DashboardWidget row and copies the
 * generated key back onto the entity. ConstructInsertCommand produces the command, SetNewID reads
 * the output value after that command has run, and MapDbParameterToBusinessEntityProperty lets
 * DashboardWidgetRepository turn a procedure parameter named in a validation error into the
 * matching entity property name.
 */
using System.Data.Common;
using System.Globalization;
using System.Data;
using BraveNor.LIMS.DAL.DataAccess.Generic;
using System;

namespace BraveNor.LIMS.DAL.DataAccess
{
  /// <summary>
  /// Implements IInsertFactory for adding records to the DashboardWidget
  /// </summary>
  internal sealed class DashboardWidgetInsertFactory : IDbToBusinessEntityNameMapper, IInsertFactory<BraveNor.LIMS.DAL.BusinessEntities.DashboardWidget>
  {
    
    public DashboardWidgetInsertFactory()
    {
    }


    /// <summary>
    /// Constructs and returns a DbCommand object that inserts a record
    /// </summary>
    /// <param name="db">The database object</param>
    /// <param name="dashboardWidget">The DashboardWidget object</param>
    public DbCommand ConstructInsertCommand(Microsoft.Practices.EnterpriseLibrary.Data.Database db, BraveNor.LIMS.DAL.BusinessEntities.DashboardWidget dashboardWidget)
    {
      DbCommand dbCommand = db.GetStoredProcCommand("InsertDashboardWidget");
      // The key is registered as an output parameter of size 4, the byte size of a 32-bit integer;
      // it has no value until the database runs the command.
      db.AddOutParameter(dbCommand, "dashboardWidgetID", DbType.Int32, 4);
      // Each property is added only when it is not null. A null property leaves its parameter off
      // the command altogether rather than sending DBNull, so what that column gets is left to the
      // procedure. For example, a widget with CssClass null and Width 300 sends width=300 and no
      // cssClass parameter at all.
      if (dashboardWidget.DashboardID != null)
      {
        db.AddInParameter(dbCommand, "dashboardID", DbType.Int32, dashboardWidget.DashboardID);
      }

      if (dashboardWidget.WidgetID != null)
      {
        db.AddInParameter(dbCommand, "widgetID", DbType.Int32, dashboardWidget.WidgetID);
      }

      if (dashboardWidget.Flags != null)
      {
        db.AddInParameter(dbCommand, "flags", DbType.Int32, dashboardWidget.Flags);
      }

      if (dashboardWidget.Active != null)
      {
        db.AddInParameter(dbCommand, "active", DbType.Boolean, dashboardWidget.Active);
      }

      if (dashboardWidget.Width != null)
      {
        db.AddInParameter(dbCommand, "width", DbType.Int32, dashboardWidget.Width);
      }

      if (dashboardWidget.Height != null)
      {
        db.AddInParameter(dbCommand, "height", DbType.Int32, dashboardWidget.Height);
      }

      if (dashboardWidget.CssClass != null)
      {
        // An empty string is not null, so it is sent as an empty value rather than omitted.
        db.AddInParameter(dbCommand, "cssClass", DbType.String, dashboardWidget.CssClass);
      }

      if (dashboardWidget.CssStyle != null)
      {
        db.AddInParameter(dbCommand, "cssStyle", DbType.String, dashboardWidget.CssStyle);
      }

      if (dashboardWidget.PrimaryTable != null)
      {
        db.AddInParameter(dbCommand, "primaryTable", DbType.String, dashboardWidget.PrimaryTable);
      }

      if (dashboardWidget.Sequence != null)
      {
        db.AddInParameter(dbCommand, "sequence", DbType.Int32, dashboardWidget.Sequence);
      }

      if (dashboardWidget.Default != null)
      {
        db.AddInParameter(dbCommand, "default", DbType.Boolean, dashboardWidget.Default);
      }

      if (dashboardWidget.UserName != null)
      {
        db.AddInParameter(dbCommand, "userName", DbType.String, dashboardWidget.UserName);
      }

      if (dashboardWidget.CreatedBy != null)
      {
        db.AddInParameter(dbCommand, "createdBy", DbType.String, dashboardWidget.CreatedBy);
      }

      // Audit fields follow the same rule as every other property: they are sent only if the
      // caller set them, and nothing here stamps a time or a user.
      if (dashboardWidget.CreatedOn != null)
      {
        db.AddInParameter(dbCommand, "createdOn", DbType.DateTime, dashboardWidget.CreatedOn);
      }

      if (dashboardWidget.LastUpdatedBy != null)
      {
        db.AddInParameter(dbCommand, "lastUpdatedBy", DbType.String, dashboardWidget.LastUpdatedBy);
      }

      if (dashboardWidget.LastUpdatedOn != null)
      {
        db.AddInParameter(dbCommand, "lastUpdatedOn", DbType.DateTime, dashboardWidget.LastUpdatedOn);
      }
      return dbCommand;
    }

    /// <summary>
    /// Stores the database-generated key on the same entity that was passed to
    /// ConstructInsertCommand. It must run after the command has executed, because before that the
    /// output parameter holds no value. The cast expects a 32-bit integer.
    /// </summary>
    public void SetNewID(Microsoft.Practices.EnterpriseLibrary.Data.Database db, DbCommand command, BraveNor.LIMS.DAL.BusinessEntities.DashboardWidget dashboardWidget)
    {
      dashboardWidget.DashboardWidgetID = (int)db.GetParameterValue(command, "DashboardWidgetID");
    }

    /// <summary>
    /// Maps the parameter names of the command object to the input parameter names
    /// </summary>
    /// <param name="dbParameter">The name of the stored procedure parameter</param>
    public string MapDbParameterToBusinessEntityProperty(string dbParameter)
    {
      // Turns a lower-camel-case parameter name into the entity's property name, so 'primaryTable'
      // becomes 'PrimaryTable'. The output key is covered too. Any other name throws
      // ArgumentException, which carries the unknown name as its parameter name.
      switch (dbParameter)
      {
        case "dashboardWidgetID":
          return "DashboardWidgetID";
        case "dashboardID":
          return "DashboardID";
        case "widgetID":
          return "WidgetID";
        case "flags":
          return "Flags";
        case "active":
          return "Active";
        case "width":
          return "Width";
        case "height":
          return "Height";
        case "cssClass":
          return "CssClass";
        case "cssStyle":
          return "CssStyle";
        case "primaryTable":
          return "PrimaryTable";
        case "sequence":
          return "Sequence";
        case "default":
          return "Default";
        case "userName":
          return "UserName";
        case "createdBy":
          return "CreatedBy";
        case "createdOn":
          return "CreatedOn";
        case "lastUpdatedBy":
          return "LastUpdatedBy";
        case "lastUpdatedOn":
          return "LastUpdatedOn";
        default:
          // string.Format gets no arguments here, so the message is the resource text unchanged.
          throw new ArgumentException(string.Format(CultureInfo.CurrentCulture, GenericResources.InvalidParameterName), dbParameter);
      }
    }
  }
}
