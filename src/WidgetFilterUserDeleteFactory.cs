/*
 * Builds the DeleteWidgetFilterUser command for one 64-bit ID and maps that single parameter name
 * back to its property for error reporting.
 */
using System;
using System.Data.Common;
using System.Globalization;
using Microsoft.Practices.EnterpriseLibrary.Data;
using System.Data;

namespace BraveNor.LIMS.DAL.DataAccess
{
  internal sealed class WidgetFilterUserDeleteFactory : IDeleteFactory<Int64>, IDbToBusinessEntityNameMapper {

    public WidgetFilterUserDeleteFactory() {
    }

    public DbCommand ConstructDeleteCommand(Database db, Int64 WidgetFilterUserID) {
      DbCommand dbCommand = db.GetStoredProcCommand("DeleteWidgetFilterUser");
      // Int64 matches how the row factories read WidgetFilterUserID with GetInt64.
      db.AddInParameter(dbCommand, "WidgetFilterUserID", DbType.Int64, WidgetFilterUserID);
      return dbCommand;
    }

    public string MapDbParameterToBusinessEntityProperty(string dbParameter) {
      // Only the exact string "WidgetFilterUserID" maps; a different case or any other name throws
      // ArgumentException.
      if(dbParameter == "WidgetFilterUserID") {
        return "WidgetFilterUserID";
      } else {
        throw new ArgumentException(String.Format(CultureInfo.CurrentCulture, Generic.GenericResources.InvalidParameterName), dbParameter);
      }
    }
  }
}
