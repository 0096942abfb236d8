/*
 * Builds the UpdateWidgetAccess stored-procedure command from a WidgetAccess. It also maps the
 * command's camelCase parameter names back to entity property names for error reporting. Only the
 * ID is always sent; every other property becomes a parameter only when it is non-null. A null
 * property is left out of the command, not sent as a database null.
 */
using System;
using System.Data.Common;
using Microsoft.Practices.EnterpriseLibrary.Data;
using System.Data;
using BraveNor.LIMS.DAL.BusinessEntities;

namespace BraveNor.LIMS.DAL.DataAccess
{
  internal class WidgetAccessUpdateFactory : IDbToBusinessEntityNameMapper, IUpdateFactory<WidgetAccess> {

    public WidgetAccessUpdateFactory() {

    }

    public DbCommand ConstructUpdateCommand(Database db, WidgetAccess widgetAccess) {

      DbCommand dbCommand = db.GetStoredProcCommand("UpdateWidgetAccess");

      // widgetAccessID is the only parameter added without a null check.
      db.AddInParameter(dbCommand, "widgetAccessID", DbType.Int32, widgetAccess.WidgetAccessID);

      // Because of these checks, the command never carries an explicit null for these fields. SQL
      // Server rejects a call that omits a parameter which has no default, so any field that can
      // be left null needs a default in the procedure.
      if(widgetAccess.WidgetID != null)
        db.AddInParameter(dbCommand, "widgetID", DbType.Int32, widgetAccess.WidgetID);

      if(widgetAccess.BelongsTo != null)
        db.AddInParameter(dbCommand, "belongsTo", DbType.String, widgetAccess.BelongsTo);

      if(widgetAccess.BelongsToColumn != null)
        db.AddInParameter(dbCommand, "belongsToColumn", DbType.String, widgetAccess.BelongsToColumn);

      if(widgetAccess.BelongsToID != null)
        db.AddInParameter(dbCommand, "belongsToID", DbType.String, widgetAccess.BelongsToID);

      if(widgetAccess.Priority != null)
        db.AddInParameter(dbCommand, "priority", DbType.Int32, widgetAccess.Priority);

      if(widgetAccess.BelongsToKey != null)
        db.AddInParameter(dbCommand, "belongsToKey", DbType.String, widgetAccess.BelongsToKey);

      if(widgetAccess.BelongsToKeyColumn != null)
        db.AddInParameter(dbCommand, "belongsToKeyColumn", DbType.String, widgetAccess.BelongsToKeyColumn);

      if(widgetAccess.BelongsToKeyID != null)
        db.AddInParameter(dbCommand, "belongsToKeyID", DbType.String, widgetAccess.BelongsToKeyID);

      // A non-null Active of false is still sent; only null is skipped.
      if(widgetAccess.Active != null)
        db.AddInParameter(dbCommand, "active", DbType.Boolean, widgetAccess.Active);

      if(widgetAccess.CreatedBy != null)
        db.AddInParameter(dbCommand, "createdBy", DbType.String, widgetAccess.CreatedBy);

      if(widgetAccess.CreatedOn != null)
        db.AddInParameter(dbCommand, "createdOn", DbType.DateTime, widgetAccess.CreatedOn);

      if(widgetAccess.LastUpdatedBy != null)
        db.AddInParameter(dbCommand, "lastUpdatedBy", DbType.String, widgetAccess.LastUpdatedBy);

      if(widgetAccess.LastUpdatedOn != null)
        db.AddInParameter(dbCommand, "lastUpdatedOn", DbType.DateTime, widgetAccess.LastUpdatedOn);

      // The command can hold anywhere from one to fourteen parameters, depending on how many
      // properties are set.
      return dbCommand;
    }

    /// <summary>
    /// Covers all fourteen names the command can carry; for example, "belongsToKeyID" becomes
    /// "BelongsToKeyID".
    /// </summary>
    public string MapDbParameterToBusinessEntityProperty(string dbParameter) {
      switch(dbParameter) {
        case "widgetAccessID":
          return "WidgetAccessID";
        case "widgetID":
          return "WidgetID";
        case "belongsTo":
          return "BelongsTo";
        case "belongsToColumn":
          return "BelongsToColumn";
        case "belongsToID":
          return "BelongsToID";
        case "priority":
          return "Priority";
        case "belongsToKey":
          return "BelongsToKey";
        case "belongsToKeyColumn":
          return "BelongsToKeyColumn";
        case "belongsToKeyID":
          return "BelongsToKeyID";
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
          // Any name not listed, including a Pascal-case one, throws ArgumentException.
          throw new ArgumentException(String.Format(System.Globalization.CultureInfo.CurrentCulture, Generic.GenericResources.InvalidParameterName), dbParameter);
      }
    }

  }
}
