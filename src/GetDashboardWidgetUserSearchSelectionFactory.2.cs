/*
 * Turns a GetDashboardWidgetUserSearchIdentity into a call to the GetDashboardWidgetUserSearch
 * stored procedure, with one parameter for each identity property, paging and sorting included. It
 * also maps the procedure's parameter names back to property names so repository error handling
 * can report them.
 */
using System.Data.Common;
using System.Globalization;
using System.Data;
using BraveNor.LIMS.DAL.DataAccess.Generic;
using System;

namespace BraveNor.LIMS.DAL.DataAccess
{
  /// <summary>
  /// Implements ISelectionFactory for getting an object collection of type DashboardWidgetUser
  /// </summary>
  internal sealed class GetDashboardWidgetUserSearchSelectionFactory : ISelectionFactory<GetDashboardWidgetUserSearchIdentity>, IDbToBusinessEntityNameMapper
  {
    
    public GetDashboardWidgetUserSearchSelectionFactory()
    {
    }
    /// <summary>
    /// Constructs and returns a DbCommand object that selects records
    /// </summary>
    /// <param name="db">The database object</param>
    public DbCommand ConstructSelectCommand(Microsoft.Practices.EnterpriseLibrary.Data.Database db, GetDashboardWidgetUserSearchIdentity domainObject)
    {
      DbCommand dbCommand = db.GetStoredProcCommand("GetDashboardWidgetUserSearch");

      // Unlike the insert and update factories, this adds all fourteen parameters on every call
      // with no null check. An unset filter reaches the procedure as a parameter whose value is
      // null, and the procedure decides how to treat it. The key goes out as Int64 to match the
      // long? property.
      db.AddInParameter(dbCommand, "dashboardWidgetUserID", DbType.Int64, domainObject.DashboardWidgetUserID);
      db.AddInParameter(dbCommand, "dashboardID", DbType.Int32, domainObject.DashboardID);
      db.AddInParameter(dbCommand, "widgetID", DbType.Int32, domainObject.WidgetID);
      db.AddInParameter(dbCommand, "sequence", DbType.Int32, domainObject.Sequence);
      db.AddInParameter(dbCommand, "flags", DbType.Int32, domainObject.Flags);
      db.AddInParameter(dbCommand, "active", DbType.Boolean, domainObject.Active);
      db.AddInParameter(dbCommand, "userName", DbType.String, domainObject.UserName);
      db.AddInParameter(dbCommand, "createdBy", DbType.String, domainObject.CreatedBy);
      db.AddInParameter(dbCommand, "createdOn", DbType.DateTime, domainObject.CreatedOn);
      db.AddInParameter(dbCommand, "lastUpdatedBy", DbType.String, domainObject.LastUpdatedBy);
      db.AddInParameter(dbCommand, "lastUpdatedOn", DbType.DateTime, domainObject.LastUpdatedOn);
      // currentPage, pageSize and sortBy are passed through as given, with no range check or
      // default here, so a null or zero page size reaches the procedure unchanged.
      db.AddInParameter(dbCommand, "currentPage", DbType.Int32, domainObject.CurrentPage);
      db.AddInParameter(dbCommand, "pageSize", DbType.Int32, domainObject.PageSize);
      db.AddInParameter(dbCommand, "sortBy", DbType.String, domainObject.SortBy); 
      return dbCommand;
    }

    /// <summary>
    /// Maps the parameter names of the command object to the input parameter names
    /// </summary>
    /// <param name="dbParameter">The name of the stored procedure parameter</param>
    public string MapDbParameterToBusinessEntityProperty(string dbParameter)
    {
      // Covers all fourteen parameter names, currentPage, pageSize and sortBy included, so a
      // validation error on a paging argument also maps; 'sortBy' becomes 'SortBy'. Any other name
      // throws ArgumentException with that name as its parameter name.
      switch (dbParameter)
      {
        case "dashboardWidgetUserID":
          return "DashboardWidgetUserID";
        case "dashboardID":
          return "DashboardID";
        case "widgetID":
          return "WidgetID";
        case "sequence":
          return "Sequence";
        case "flags":
          return "Flags";
        case "active":
          return "Active";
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
        case "currentPage":
          return "CurrentPage";
        case "pageSize":
          return "PageSize";
        case "sortBy":
          return "SortBy";
        default:
          throw new ArgumentException(string.Format(CultureInfo.CurrentCulture, GenericResources.InvalidParameterName), dbParameter);
      }
    }
  }
}
