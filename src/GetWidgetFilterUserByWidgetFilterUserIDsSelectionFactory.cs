/*
 * Builds the GetWidgetFilterUserByWidgetFilterUserIDs command, sending the whole list of IDs as
 * one comma-separated string parameter, and maps that parameter name back for error reporting.
 */
using System;
using System.Data;
using System.Data.Common;
using System.Globalization;
using Microsoft.Practices.EnterpriseLibrary.Data;
using System.Collections.Generic;
using System.Linq;

namespace BraveNor.LIMS.DAL.DataAccess
{
  internal sealed class GetWidgetFilterUserByWidgetFilterUserIDsSelectionFactory : ISelectionFactory<List<Int64>>, IDbToBusinessEntityNameMapper {

    public GetWidgetFilterUserByWidgetFilterUserIDsSelectionFactory() {
    }

    public DbCommand ConstructSelectCommand(Database db, List<Int64> WidgetFilterUserIDs) {
      DbCommand dbCommand = db.GetStoredProcCommand("GetWidgetFilterUserByWidgetFilterUserIDs");
      // String.Join turns the list [3, 17, 42] into "3,17,42". An empty list gives an empty
      // string, and the parameter is typed as a string rather than Int64.
      db.AddInParameter(dbCommand, "WidgetFilterUserIDs", DbType.String, String.Join(",", WidgetFilterUserIDs));
      return dbCommand;
    }

    public string MapDbParameterToBusinessEntityProperty(string dbParameter) {
      // Only the exact plural name "WidgetFilterUserIDs" is accepted; any other name throws
      // ArgumentException.
      if(dbParameter == "WidgetFilterUserIDs") {
        return "WidgetFilterUserIDs";
      } else {
        throw new ArgumentException(String.Format(CultureInfo.CurrentCulture, Generic.GenericResources.InvalidParameterName), dbParameter);
      }
    }
  }
}
