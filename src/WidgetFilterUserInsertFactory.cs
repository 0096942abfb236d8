/*
 * Prepares the InsertWidgetFilterUser command from a WidgetFilterUser, and afterwards copies the
 * generated ID from an output parameter back onto the entity. WidgetQueryFilterID and
 * DashboardWidgetUserID are always sent, while the other fields are added only when non-null.
 * ConstructInsertCommand must run, and the command must be executed, before SetNewID reads the
 * output value.
 */
using System;
using System.Data.Common;
using Microsoft.Practices.EnterpriseLibrary.Data;
using System.Data;
using BraveNor.LIMS.DAL.BusinessEntities;

namespace BraveNor.LIMS.DAL.DataAccess
{
  internal sealed class WidgetFilterUserInsertFactory : IDbToBusinessEntityNameMapper, IInsertFactory<WidgetFilterUser> {
    public WidgetFilterUserInsertFactory() {
    }

    public DbCommand ConstructInsertCommand(Database db, WidgetFilterUser widgetFilterUser) {
      DbCommand dbCommand = db.GetStoredProcCommand("InsertWidgetFilterUser");

      // The new ID comes back through this output parameter, whose size of 8 bytes fits an Int64;
      // no input value is given for it.
      db.AddOutParameter(dbCommand, "widgetFilterUserID", DbType.Int64, 8);

      // These two are added without a null check, unlike the fields below.
      db.AddInParameter(dbCommand, "widgetQueryFilterID", DbType.Int32, widgetFilterUser.WidgetQueryFilterID);
      db.AddInParameter(dbCommand, "dashboardWidgetUserID", DbType.Int64, widgetFilterUser.DashboardWidgetUserID);

      // From here on, a null property means the parameter is left out of the command entirely.
      if(widgetFilterUser.FilterValues != null)
        db.AddInParameter(dbCommand, "filterValues", DbType.String, widgetFilterUser.FilterValues);

      if(widgetFilterUser.Active != null)
        db.AddInParameter(dbCommand, "active", DbType.Boolean, widgetFilterUser.Active);

      if(widgetFilterUser.CreatedBy != null)
        db.AddInParameter(dbCommand, "createdBy", DbType.String, widgetFilterUser.CreatedBy);

      if(widgetFilterUser.CreatedOn != null)
        db.AddInParameter(dbCommand, "createdOn", DbType.DateTime, widgetFilterUser.CreatedOn);

      if(widgetFilterUser.LastUpdatedBy != null)
        db.AddInParameter(dbCommand, "lastUpdatedBy", DbType.String, widgetFilterUser.LastUpdatedBy);

      if(widgetFilterUser.LastUpdatedOn != null)
        db.AddInParameter(dbCommand, "lastUpdatedOn", DbType.DateTime, widgetFilterUser.LastUpdatedOn);

      return dbCommand;
    }

    public void SetNewID(Database db, DbCommand command, WidgetFilterUser widgetFilterUser) {
      // Reads the output value after execution and unboxes it as Int64; a DBNull value makes the
      // cast throw InvalidCastException.
      widgetFilterUser.WidgetFilterUserID = (Int64)db.GetParameterValue(command, "WidgetFilterUserID");
    }

    /// <summary>
    /// Maps nine names, the output parameter included; for example, "dashboardWidgetUserID" becomes
    /// "DashboardWidgetUserID", and any other name throws ArgumentException.
    /// </summary>
    public string MapDbParameterToBusinessEntityProperty(string dbParameter) {
      switch(dbParameter) {
        case "widgetFilterUserID":
          return "WidgetFilterUserID";
        case "widgetQueryFilterID":
          return "WidgetQueryFilterID";
        case "dashboardWidgetUserID":
          return "DashboardWidgetUserID";
        case "filterValues":
          return "FilterValues";
        case "active":
          return "Active";
        case "createdBy":
          return "CreatedBy";
        case "createdOn":
          return "CreatedOn";
        case "lastUpdatedBy":
          return "LastUpdatedBy";
        case "lastUpdatedOn":
          return "LastUpdatedOn";
        default:
          throw new ArgumentException(String.Format(System.Globalization.CultureInfo.CurrentCulture, Generic.GenericResources.InvalidParameterName), dbParameter);
      }
    }
  }
}
