/*
 * Builds the update stored-procedure command for an existing DashboardWidgetUser and maps its
 * parameter names back to entity properties when the database reports a validation error. The
 * repository's Save passes an instance of this factory both to the inherited Save and, on failure,
 * to HandleSqlException, so the names used in the command and in the mapping must stay in step.
 * Unlike the insert factory, it sends the key as an input and reads nothing back.
 */
using System;
using System.Data;
using System.Data.Common;
using System.Globalization;
using Microsoft.Practices.EnterpriseLibrary.Data;
using BraveNor.LIMS.DAL.BusinessEntities;
using BraveNor.LIMS.DAL.DataAccess.Generic;

namespace BraveNor.LIMS.DAL.DataAccess
{
    internal class DashboardWidgetUserUpdateFactory : IDbToBusinessEntityNameMapper
                                     , IUpdateFactory<DashboardWidgetUser>
    {
        public DbCommand ConstructUpdateCommand(Database db, DashboardWidgetUser dashboardWidgetUser)
        {
            var dbCommand = db.GetStoredProcCommand("UpdateDashboardWidgetUser");

            // The key selects the row to change and is the only parameter added unconditionally.
            db.AddInParameter(dbCommand, "dashboardWidgetUserID", DbType.Int64, dashboardWidgetUser.DashboardWidgetUserID);

            // Optional values are added only when set, and a null property adds no parameter. An
            // entity whose other fields are all null therefore yields a command carrying just the
            // key.
            if (dashboardWidgetUser.DashboardID.HasValue) 
            {
                db.AddInParameter(dbCommand, "dashboardID", DbType.Int32, dashboardWidgetUser.DashboardID);
            }
            if (dashboardWidgetUser.WidgetID.HasValue) 
            {
                db.AddInParameter(dbCommand, "widgetID", DbType.Int32, dashboardWidgetUser.WidgetID);
            }
            if (dashboardWidgetUser.Sequence.HasValue) 
            {
                db.AddInParameter(dbCommand, "sequence", DbType.Int32, dashboardWidgetUser.Sequence);
            }
            if (dashboardWidgetUser.Flags.HasValue) 
            {
                db.AddInParameter(dbCommand, "flags", DbType.Int32, dashboardWidgetUser.Flags);
            }
            if (dashboardWidgetUser.Active.HasValue) 
            {
                db.AddInParameter(dbCommand, "active", DbType.Boolean, dashboardWidgetUser.Active);
            }
            if (dashboardWidgetUser.UserName != null) 
            {
                db.AddInParameter(dbCommand, "userName", DbType.String, dashboardWidgetUser.UserName);
            }
            if (dashboardWidgetUser.CreatedBy != null) 
            {
                db.AddInParameter(dbCommand, "createdBy", DbType.String, dashboardWidgetUser.CreatedBy);
            }
            if (dashboardWidgetUser.CreatedOn.HasValue) 
            {
                db.AddInParameter(dbCommand, "createdOn", DbType.DateTime, dashboardWidgetUser.CreatedOn);
            }
            if (dashboardWidgetUser.LastUpdatedBy != null) 
            {
                db.AddInParameter(dbCommand, "lastUpdatedBy", DbType.String, dashboardWidgetUser.LastUpdatedBy);
            }
            if (dashboardWidgetUser.LastUpdatedOn.HasValue) 
            {
                db.AddInParameter(dbCommand, "lastUpdatedOn", DbType.DateTime, dashboardWidgetUser.LastUpdatedOn);
            }
            return dbCommand;
        }


        /// <summary>
        /// Uses the same eleven lower-camel names as the insert command, each mapped to its
        /// Pascal-case property. The lookup is case-sensitive.
        /// </summary>
        public string MapDbParameterToBusinessEntityProperty(string dbParameter)
        {
            var businessEntityName = string.Empty;
            switch (dbParameter)
            {
                case "dashboardWidgetUserID":
                    businessEntityName = "DashboardWidgetUserID";
                    break;
                case "dashboardID":
                    businessEntityName = "DashboardID";
                    break;
                case "widgetID":
                    businessEntityName = "WidgetID";
                    break;
                case "sequence":
                    businessEntityName = "Sequence";
                    break;
                case "flags":
                    businessEntityName = "Flags";
                    break;
                case "active":
                    businessEntityName = "Active";
                    break;
                case "userName":
                    businessEntityName = "UserName";
                    break;
                case "createdBy":
                    businessEntityName = "CreatedBy";
                    break;
                case "createdOn":
                    businessEntityName = "CreatedOn";
                    break;
                case "lastUpdatedBy":
                    businessEntityName = "LastUpdatedBy";
                    break;
                case "lastUpdatedOn":
                    businessEntityName = "LastUpdatedOn";
                    break;
                // An unknown name, such as a procedure parameter that has no case here, throws an
                // ArgumentException carrying that name.
                default:
                    throw new ArgumentException(string.Format(CultureInfo.CurrentCulture, GenericResources.InvalidParameterName), dbParameter);
            }
            return businessEntityName;
        }
    }
}
