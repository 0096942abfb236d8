/*
 * Builds the stored-procedure command that deletes one dashboard widget user row by its 64-bit
 * key. It also maps that command's single parameter name back to the entity property, for error
 * reporting.
 */
using System;
using System.Data;
using System.Data.Common;
using System.Globalization;
using Microsoft.Practices.EnterpriseLibrary.Data;
using BraveNor.LIMS.DAL.DataAccess.Generic;

namespace BraveNor.LIMS.DAL.DataAccess
{
    internal sealed class DashboardWidgetUserDeleteFactory : IDeleteFactory<long>
                                     , IDbToBusinessEntityNameMapper
    {
        public DbCommand ConstructDeleteCommand( Database db, long DashboardWidgetUserID)
        {
            var dbCommand = db.GetStoredProcCommand("DeleteDashboardWidgetUser");

            db.AddInParameter(dbCommand, "DashboardWidgetUserID", DbType.Int64, DashboardWidgetUserID);
            return dbCommand;
        }
        public string MapDbParameterToBusinessEntityProperty(string dbParameter)
        {
            if (dbParameter == "DashboardWidgetUserID")
            {
                return "DashboardWidgetUserID";
            }
            // Any other name, including one that differs only in case, is rejected with an
            // ArgumentException that carries the name.
            throw new ArgumentException(string.Format(CultureInfo.CurrentCulture, GenericResources.InvalidParameterName), dbParameter);
        }

    }
}
