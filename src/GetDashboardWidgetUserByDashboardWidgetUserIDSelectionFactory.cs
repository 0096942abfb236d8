/*
 * Builds the single-row lookup command that selects a dashboard widget user by its 64-bit key. It
 * also maps that parameter's name back to the entity property.
 */
using System;
using System.Data;
using System.Data.Common;
using System.Globalization;
using Microsoft.Practices.EnterpriseLibrary.Data;
using BraveNor.LIMS.DAL.DataAccess.Generic;

namespace BraveNor.LIMS.DAL.DataAccess
{
    internal sealed class GetDashboardWidgetUserByDashboardWidgetUserIDSelectionFactory : ISelectionFactory<long>
                                     ,IDbToBusinessEntityNameMapper
    {
        public DbCommand ConstructSelectCommand(Database db, long DashboardWidgetUserID)
        {
            var dbCommand = db.GetStoredProcCommand("GetDashboardWidgetUserByDashboardWidgetUserID");

            // The key goes in as Int64, matching the long taken by the repository's lookup method.
            db.AddInParameter(dbCommand, "DashboardWidgetUserID", DbType.Int64, DashboardWidgetUserID);

            return dbCommand;
        }
        public string MapDbParameterToBusinessEntityProperty( string dbParameter )
        {

            // The comparison is case-sensitive, so only this exact spelling maps and any other
            // name throws.
            if ( dbParameter == "DashboardWidgetUserID" )
            {
                return "DashboardWidgetUserID";
            }
            else
            {
                throw new ArgumentException(string.Format(CultureInfo.CurrentCulture, GenericResources.InvalidParameterName), dbParameter);
            }
        }
    }
}
