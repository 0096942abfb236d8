/*
 * Builds the command that fetches several dashboard widgets at once by packing the IDs into one
 * comma-separated string parameter. It also maps that parameter's name back to an entity property
 * for error reports.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.Common;
using System.Globalization;
using System.Linq;
using Microsoft.Practices.EnterpriseLibrary.Data;
using BraveNor.LIMS.DAL.DataAccess.Generic;
using BraveNor.LIMS.DAL.BusinessEntities;


namespace BraveNor.LIMS.DAL.DataAccess
{
    internal sealed class GetDashboardWidgetByDashboardWidgetIDsSelectionFactory : ISelectionFactory<List<int>>, IDbToBusinessEntityNameMapper
    {
        #region Public Methods

        public DbCommand ConstructSelectCommand(Database db, List<int> DashboardWidgetIDs)
        {
            DbCommand selectCommand = db.GetStoredProcCommand("GetDashboardWidgetByDashboardWidgetIDs");
            // IDs are joined in list order with no spaces, so [3, 7, 12] becomes "3,7,12". An
            // empty list sends an empty string, a null list throws ArgumentNullException, and
            // duplicates are sent as given.
            db.AddInParameter(selectCommand, "DashboardWidgetIDs", DbType.String, string.Join(",", DashboardWidgetIDs));
            return selectCommand;

        }

        public string MapDbParameterToBusinessEntityProperty(string dbParameter)
        {
            if (dbParameter == "DashboardWidgetIDs")
                return "DashboardWidgetIDs";
            throw new ArgumentException(String.Format(CultureInfo.CurrentCulture, GenericResources.InvalidParameterName), dbParameter);

        }

        #endregion

    }
}
