/*
 * Builds the dashboard widget user search command from a GetDashboardWidgetUserSearchIdentity and
 * maps parameter names back to properties when the database reports a validation error. All
 * fourteen parameters are added on every call, null or not, so the command's shape never depends
 * on which filters are set. The mapper knows the same fourteen names.
 */
using System;
using System.Data;
using System.Data.Common;
using System.Globalization;
using Microsoft.Practices.EnterpriseLibrary.Data;
using BraveNor.LIMS.DAL.DataAccess.Generic;

namespace BraveNor.LIMS.DAL.DataAccess
{
    internal sealed class GetDashboardWidgetUserSearchSelectionFactory : ISelectionFactory<GetDashboardWidgetUserSearchIdentity>
                                     ,IDbToBusinessEntityNameMapper
    {
        /// <summary>
        /// The identity is dereferenced for each parameter, so a null argument throws before the
        /// command is returned.
        /// </summary>
        public DbCommand ConstructSelectCommand(Database db, GetDashboardWidgetUserSearchIdentity domainObject )
        {
            var dbCommand = db.GetStoredProcCommand("GetDashboardWidgetUserSearch");
			
            db.AddInParameter(dbCommand, "dashboardWidgetUserID", DbType.Int32, domainObject.DashboardWidgetUserID);
			
			db.AddInParameter(dbCommand, "dashboardID", DbType.Int32, domainObject.DashboardID);
			
			db.AddInParameter(dbCommand, "widgetID", DbType.Int32, domainObject.WidgetID);
			
			db.AddInParameter(dbCommand, "sequence", DbType.Int32, domainObject.Sequence);
			
			db.AddInParameter(dbCommand, "flags", DbType.Int32, domainObject.Flags);
			
			db.AddInParameter(dbCommand, "active", DbType.Boolean, domainObject.Active);
			
			db.AddInParameter(dbCommand, "userName", DbType.String, domainObject.UserName);
			
			db.AddInParameter(dbCommand, "createdBy", DbType.String, domainObject.CreatedBy);
			
			// Date filters are sent as DbType.DateTime values exactly as given, with no rounding
			// to a day here.
			db.AddInParameter(dbCommand, "createdOn", DbType.DateTime, domainObject.CreatedOn);
			
			db.AddInParameter(dbCommand, "lastUpdatedBy", DbType.String, domainObject.LastUpdatedBy);
			
			db.AddInParameter(dbCommand, "lastUpdatedOn", DbType.DateTime, domainObject.LastUpdatedOn);
			
            // For example, currentPage 3 and pageSize 20 reach the procedure as those two
            // integers; no offset is computed here.
            db.AddInParameter(dbCommand, "currentPage", DbType.Int32, domainObject.CurrentPage);

            db.AddInParameter(dbCommand, "pageSize", DbType.Int32, domainObject.PageSize);

            // SortBy is passed as a parameter value rather than built into the command text.
            db.AddInParameter(dbCommand, "sortBy", DbType.String, domainObject.SortBy);

            return dbCommand;
        }

        /// <summary>
        /// Performs a case-sensitive lookup from the fourteen lower-camel parameter names to
        /// identity property names, for example "lastUpdatedOn" to "LastUpdatedOn".
        /// </summary>
        public string MapDbParameterToBusinessEntityProperty( string dbParameter )
        {
            var businessEntityName = string.Empty;

            switch ( dbParameter )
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
                case "currentPage":
                    businessEntityName = "CurrentPage";
                    break;
                case "pageSize":
                    businessEntityName = "PageSize";
                    break;
                case "sortBy":
                    businessEntityName = "SortBy";
                    break;
                // An unknown name throws an ArgumentException that carries the name.
                default:
                    throw new ArgumentException(string.Format(CultureInfo.CurrentCulture, GenericResources.InvalidParameterName), dbParameter);
            }

            return businessEntityName;
        }
    }
}
