using BraveNor.LIMS.DAL.BusinessEntities;
using System.Data.Common;
using Microsoft.Practices.EnterpriseLibrary.Data;
using BraveNor.LIMS.DAL.DataAccess.Generic;
using System.Data;
using System;
using System.Globalization;

namespace BraveNor.LIMS.DAL.DataAccess
{
    ///<summary>
    ///"This class contains methods to map data reader object to 
    ///WidgetFilterUserUpdateFactory object"
    ///</summary>
    internal class WidgetFilterUserUpdateFactory : IDbToBusinessEntityNameMapper, IUpdateFactory<WidgetFilterUser>
    {
        /// <summary>
        /// Constructs a DB command object by populating parameter values
        /// using the specified WidgetFilterUser object.
        /// </summary>
        /// <param name="db">Database object used to create command object.</param>
        /// <param name="widgetFilterUser">WidgetFilterUser object to read parameter 
        /// values.</param>
        /// <returns> Update Command</returns>
        public DbCommand ConstructUpdateCommand(Database db, WidgetFilterUser widgetFilterUser)
        {
            // Builds the command for the UpdateWidgetFilterUser procedure; parameter names must
            // match the procedure's, and the mapper below must use the same names.
            DbCommand updateCommand = db.GetStoredProcCommand("UpdateWidgetFilterUser");

            // The key and the two foreign ids are always sent, whatever their value.
            db.AddInParameter(updateCommand, "widgetFilterUserID", DbType.Int64, widgetFilterUser.WidgetFilterUserID);
            db.AddInParameter(updateCommand, "widgetQueryFilterID", DbType.Int32, widgetFilterUser.WidgetQueryFilterID);
            db.AddInParameter(updateCommand, "dashboardWidgetUserID", DbType.Int64, widgetFilterUser.DashboardWidgetUserID);
            // Each optional value is left out when null rather than sent as DBNull, so the
            // procedure's own default for that parameter applies; a null here does not clear the
            // column unless that default does.
            if (widgetFilterUser.FilterValues != null)
            {
                db.AddInParameter(updateCommand, "filterValues", DbType.String, widgetFilterUser.FilterValues);
            }
            // Active is compared with null, so it is taken here to be nullable; a false value is
            // still sent.
            if (widgetFilterUser.Active != null)
            {
                db.AddInParameter(updateCommand, "active", DbType.Boolean, widgetFilterUser.Active);
            }
            if (widgetFilterUser.CreatedBy != null)
            {
                db.AddInParameter(updateCommand, "createdBy", DbType.String, widgetFilterUser.CreatedBy);
            }
            if (widgetFilterUser.CreatedOn != null)
            {
                db.AddInParameter(updateCommand, "createdOn", DbType.DateTime, widgetFilterUser.CreatedOn);
            }
            if (widgetFilterUser.LastUpdatedBy != null)
            {
                db.AddInParameter(updateCommand, "lastUpdatedBy", DbType.String, widgetFilterUser.LastUpdatedBy);
            }
            if (widgetFilterUser.LastUpdatedOn != null)
            {
                db.AddInParameter(updateCommand, "lastUpdatedOn", DbType.DateTime, widgetFilterUser.LastUpdatedOn);
            }
            return updateCommand;
        }

        /// <summary>
        /// This method maps the DATABASE parameter with its corresponding property
        /// in Business Entity object.
        /// </summary>
        /// <param name="dbParameter">Parameter name to map.</param>
        /// <returns>Corresponding property name for the parameter</returns>
        public string MapDbParameterToBusinessEntityProperty(string dbParameter)
        {
            // Names must stay in step with the parameters added above, since validation errors
            // from the procedure are reported by these names.
            switch (dbParameter)
            {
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
            }
            // Reached for any unknown name, including different casing, because the switch is
            // case-sensitive.
            throw new ArgumentException(string.Format(CultureInfo.CurrentCulture, GenericResources.InvalidParameterName), dbParameter);
        }
    }
}
