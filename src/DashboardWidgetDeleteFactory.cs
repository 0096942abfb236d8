using System.Data.Common;
using System.Globalization;
using BraveNor.LIMS.DAL.DataAccess.Generic;
using System;

namespace BraveNor.LIMS.DAL.DataAccess
{
  /// <summary>
  /// Implements IDeleteFactory for deleting records from the DashboardWidget table
  /// </summary>
  internal sealed class DashboardWidgetDeleteFactory : IDeleteFactory<int>, IDbToBusinessEntityNameMapper
  {
    
    public DashboardWidgetDeleteFactory()
    {
    }

    /// <summary>
    /// Constructs and returns a DbCommand object that deletes records
    /// </summary>
    /// <param name="db">The database object</param>   
    public DbCommand ConstructDeleteCommand(Microsoft.Practices.EnterpriseLibrary.Data.Database db, int DashboardWidgetID)
    {
      // Deletes by primary key only; no concurrency value is sent with the delete.
      DbCommand dbCommand = db.GetStoredProcCommand("DeleteDashboardWidget");

      // This name must match the one accepted by the mapper below so validation errors raised for
      // it can be translated.
      db.AddInParameter(dbCommand, "DashboardWidgetID", System.Data.DbType.Int32, DashboardWidgetID);
      return dbCommand;
    }

    /// <summary>
    /// Maps the parameter names of the command object to the input parameter names
    /// </summary>
    /// <param name="dbParameter">The name of the stored procedure parameter</param>
    public string MapDbParameterToBusinessEntityProperty(string dbParameter)
    {
      // Any other parameter name reported by the database cannot be mapped and raises
      // ArgumentException.
      if (dbParameter == "DashboardWidgetID")
        return "DashboardWidgetID";

      throw new ArgumentException(string.Format(CultureInfo.CurrentCulture, GenericResources.InvalidParameterName), dbParameter);
    }
  }
}
