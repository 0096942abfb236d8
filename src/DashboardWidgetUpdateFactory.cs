/*
 * Builds the stored procedure command that updates one DashboardWidget row, picked out by its key.
 * It also maps procedure parameter names back to entity property names for
 * DashboardWidgetRepository's validation error handling. The key is always sent, and every other
 * property is sent only when it holds a value.
 */
using System;
using System.Data.Common;
using System.Globalization;
using System.Data;
using BraveNor.LIMS.DAL.DataAccess.Generic;

namespace BraveNor.LIMS.DAL.DataAccess
{
  /// <summary>
  /// Implements IUpdateFactory for updating records in the DashboardWidget table
  /// </summary>
  internal class DashboardWidgetUpdateFactory : IDbToBusinessEntityNameMapper, IUpdateFactory<BraveNor.LIMS.DAL.BusinessEntities.DashboardWidget>
  {
    
    public DashboardWidgetUpdateFactory()
    {
    }
    /// <summary>
    /// Constructs and returns a DbCommand object that updates a record
    /// </summary>
    /// <param name="db">The database object</param>
    /// <param name="dashboardWidget">The DashboardWidget object</param>     
    public DbCommand ConstructUpdateCommand(Microsoft.Practices.EnterpriseLibrary.Data.Database db, BraveNor.LIMS.DAL.BusinessEntities.DashboardWidget dashboardWidget)
    {
      DbCommand dbCommand = db.GetStoredProcCommand("UpdateDashboardWidget");
      // Unlike the other properties, the key is added with no null check, because it identifies
      // the row to change.
      db.AddInParameter(dbCommand, "dashboardWidgetID", DbType.Int32, dashboardWidget.DashboardWidgetID);

      // A null property is left off the command instead of being sent as DBNull, so this command
      // cannot pass NULL for a column. Setting DashboardID to null and saving sends no dashboardID
      // parameter at all, and the outcome for that column rests with the procedure.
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
        // An empty string is not null, so it is sent rather than omitted.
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

      if (dashboardWidget.CreatedOn != null)
      {
        db.AddInParameter(dbCommand, "createdOn", DbType.DateTime, dashboardWidget.CreatedOn);
      }

      if (dashboardWidget.LastUpdatedBy != null)
      {
        db.AddInParameter(dbCommand, "lastUpdatedBy", DbType.String, dashboardWidget.LastUpdatedBy);
      }

      // Nothing here stamps LastUpdatedOn or LastUpdatedBy; they go out only when the caller has
      // set them on the entity.
      if (dashboardWidget.LastUpdatedOn != null)
      {
        db.AddInParameter(dbCommand, "lastUpdatedOn", DbType.DateTime, dashboardWidget.LastUpdatedOn);
      }
      
      return dbCommand;
    }

    /// <summary>
    /// Maps the parameter names of the command object to the input parameter names
    /// </summary>
    /// <param name="dbParameter">The name of the stored procedure parameter</param>
    public string MapDbParameterToBusinessEntityProperty(string dbParameter)
    {
      // Holds the same table as the insert factory and must stay in step with the parameter names
      // above, so that a validation error naming any of them maps; 'lastUpdatedOn' becomes
      // 'LastUpdatedOn'. Unknown names throw ArgumentException.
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
          throw new ArgumentException(string.Format(CultureInfo.CurrentCulture, GenericResources.InvalidParameterName), dbParameter);
      }
    }
  }
}
