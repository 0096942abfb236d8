using System;
using System.Data;
using System.Data.Common;
using System.Globalization;
using Microsoft.Practices.EnterpriseLibrary.Data;
using BraveNor.LIMS.DAL.DataAccess.Generic;
using BraveNor.LIMS.DAL.BusinessEntities;


namespace BraveNor.LIMS.DAL.DataAccess
{
    /// <summary>
    /// Builds the lookup for one widget and maps its single parameter name back to the entity
    /// property for validation errors.
    /// </summary>
    internal sealed class GetDashboardWidgetByDashboardWidgetIDSelectionFactory : ISelectionFactory<int>, IDbToBusinessEntityNameMapper
    {
        #region Public Methods

        public DbCommand ConstructSelectCommand(Database db, int DashboardWidgetID)
        {
            DbCommand selectCommand = db.GetStoredProcCommand("GetDashboardWidgetByDashboardWidgetID");
            db.AddInParameter(selectCommand, "DashboardWidgetID", DbType.Int32, DashboardWidgetID);
            return selectCommand;

        }

        public string MapDbParameterToBusinessEntityProperty(string dbParameter)
        {
            // Only DashboardWidgetID can appear in a validation error from this procedure; any
            // other name throws.
            if (dbParameter == "DashboardWidgetID")
                return "DashboardWidgetID";
            throw new ArgumentException(String.Format(CultureInfo.CurrentCulture, GenericResources.InvalidParameterName), dbParameter);

        }

        #endregion

    }
}
