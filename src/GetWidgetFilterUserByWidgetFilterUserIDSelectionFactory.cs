/*
 * Builds the GetWidgetFilterUserByWidgetFilterUserID command for one 64-bit ID and maps that
 * single parameter name back to its entity property for error reporting.
 */
using System;
using System.Data;
using System.Data.Common;
using System.Globalization;
using Microsoft.Practices.EnterpriseLibrary.Data;

namespace BraveNor.LIMS.DAL.DataAccess
{
  internal sealed class GetWidgetFilterUserByWidgetFilterUserIDSelectionFactory : ISelectionFactory<Int64>, IDbToBusinessEntityNameMapper {

    public GetWidgetFilterUserByWidgetFilterUserIDSelectionFactory() {
    }

    public DbCommand ConstructSelectCommand(Database db, Int64 WidgetFilterUserID) {
      DbCommand dbCommand = db.GetStoredProcCommand("GetWidgetFilterUserByWidgetFilterUserID");
      // This parameter name must match the procedure's, and it is also the only name
      // MapDbParameterToBusinessEntityProperty accepts.
      db.AddInParameter(dbCommand, "WidgetFilterUserID", DbType.Int64, WidgetFilterUserID);
      return dbCommand;
    }

    public string MapDbParameterToBusinessEntityProperty(string dbParameter) {
      // The match is exact and case-sensitive, so a name such as "widgetFilterUserID" falls
      // through to the exception.
      if(dbParameter == "WidgetFilterUserID") {
        return "WidgetFilterUserID";
      } else {
        throw new ArgumentException(String.Format(CultureInfo.CurrentCulture, Generic.GenericResources.InvalidParameterName), dbParameter);
      }
    }
  }
}
