/*
 * Builds the GetWidgetFilterUserSearch stored-procedure command from a
 * GetWidgetFilterUserSearchIdentity, adding all twelve of its values as parameters. It also maps
 * the command's camelCase parameter names back to Pascal-case property names for error reporting.
 * The parameter list in ConstructSelectCommand and the cases in the mapper must stay in step.
 */
using System;
using System.Data;
using System.Data.Common;
using System.Globalization;
using Microsoft.Practices.EnterpriseLibrary.Data;

namespace BraveNor.LIMS.DAL.DataAccess
{
  internal sealed class GetWidgetFilterUserSearchSelectionFactory : ISelectionFactory<GetWidgetFilterUserSearchIdentity>, IDbToBusinessEntityNameMapper {

    public GetWidgetFilterUserSearchSelectionFactory() {
    }

    /// <summary>
    /// Unlike the insert factory, this adds every parameter with no null check. The procedure
    /// therefore always receives all twelve, and a missing filter is passed as a null value rather
    /// than left out.
    /// </summary>
    public DbCommand ConstructSelectCommand(Database db, GetWidgetFilterUserSearchIdentity domainObject) {
      DbCommand dbCommand = db.GetStoredProcCommand("GetWidgetFilterUserSearch");
      // Names here are camelCase and must match both the procedure's parameter names and the case
      // labels in MapDbParameterToBusinessEntityProperty below.
      db.AddInParameter(dbCommand, "widgetFilterUserID", DbType.Int64, domainObject.WidgetFilterUserID);
      db.AddInParameter(dbCommand, "widgetQueryFilterID", DbType.Int32, domainObject.WidgetQueryFilterID);
      db.AddInParameter(dbCommand, "dashboardWidgetUserID", DbType.Int64, domainObject.DashboardWidgetUserID);
      db.AddInParameter(dbCommand, "filterValues", DbType.String, domainObject.FilterValues);
      db.AddInParameter(dbCommand, "active", DbType.Boolean, domainObject.Active);
      db.AddInParameter(dbCommand, "createdBy", DbType.String, domainObject.CreatedBy);
      db.AddInParameter(dbCommand, "createdOn", DbType.DateTime, domainObject.CreatedOn);
      db.AddInParameter(dbCommand, "lastUpdatedBy", DbType.String, domainObject.LastUpdatedBy);
      db.AddInParameter(dbCommand, "lastUpdatedOn", DbType.DateTime, domainObject.LastUpdatedOn);
      // The page number, page size and sort string follow the nine filter parameters and are
      // passed through unchanged.
      db.AddInParameter(dbCommand, "currentPage", DbType.Int32, domainObject.CurrentPage);
      db.AddInParameter(dbCommand, "pageSize", DbType.Int32, domainObject.PageSize);
      db.AddInParameter(dbCommand, "sortBy", DbType.String, domainObject.SortBy);
      return dbCommand;
    }

    /// <summary>
    /// Turns a parameter name taken from a database error into the matching property name. For
    /// example, "pageSize" becomes "PageSize".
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
        case "currentPage":
          return "CurrentPage";
        case "pageSize":
          return "PageSize";
        case "sortBy":
          return "SortBy";
        // Matching is case-sensitive, so any unlisted name, including the Pascal-case "PageSize",
        // throws ArgumentException.
        default:
          throw new ArgumentException(String.Format(CultureInfo.CurrentCulture, Generic.GenericResources.InvalidParameterName), dbParameter);
      }
    }
  }
}
