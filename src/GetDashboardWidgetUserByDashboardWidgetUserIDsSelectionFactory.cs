using System.Data.Common;
using System.Collections.Generic;
using System.Globalization;
using BraveNor.LIMS.DAL.DataAccess.Generic;
using System;

namespace BraveNor.LIMS.DAL.DataAccess
{
  /// <summary>
  /// Implements ISelectionFactory for getting a collection by selection criteria
  /// </summary>
  internal sealed class GetDashboardWidgetUserByDashboardWidgetUserIDsSelectionFactory : ISelectionFactory<List<long>>, IDbToBusinessEntityNameMapper
  {
    
    public GetDashboardWidgetUserByDashboardWidgetUserIDsSelectionFactory()
    {
    }
    /// <summary>
    /// Constructs and returns a DbCommand object that selects records
    /// </summary>
    /// <param name="db">The database object</param>
    public DbCommand ConstructSelectCommand(Microsoft.Practices.EnterpriseLibrary.Data.Database db, List<long> DashboardWidgetUserIDs)
    {
      // The IDs travel as one comma-separated string, so the stored procedure is responsible for
      // splitting it back into values.
      DbCommand dbCommand = db.GetStoredProcCommand("GetDashboardWidgetUserByDashboardWidgetUserIDs");

      // For example, IDs 5, 12 and 40 are sent as "5,12,40"; an empty list sends an empty string,
      // and the result then depends on how the procedure splits it.
      db.AddInParameter(dbCommand, "DashboardWidgetUserIDs", System.Data.DbType.String, string.Join(",", DashboardWidgetUserIDs));
      return dbCommand;
    }

    /// <summary>
    /// Maps the parameter names of the command object to the input parameter names
    /// </summary>
    /// <param name="dbParameter">The name of the stored procedure parameter</param>
    public string MapDbParameterToBusinessEntityProperty(string dbParameter)
    {
      // Only the single parameter this command adds can be mapped; any other name from a database
      // error raises ArgumentException.
      if (dbParameter == "DashboardWidgetUserIDs")
        return "DashboardWidgetUserIDs";

      throw new ArgumentException(string.Format(CultureInfo.CurrentCulture, GenericResources.InvalidParameterName), dbParameter);
    }
  }
}
