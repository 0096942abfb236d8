/*
 * Turns a DashboardWidgetUser into an insert stored-procedure command, reads back the generated
 * key afterwards, and translates parameter names from database errors into entity property names.
 * The expected order is ConstructInsertCommand, then execution of that command by the caller, then
 * SetNewID on the same command, so that the output parameter holds a value.
 * MapDbParameterToBusinessEntityProperty is used when a validation error names one of the
 * command's parameters.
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
    internal sealed class DashboardWidgetUserInsertFactory : IDbToBusinessEntityNameMapper
                                     , IInsertFactory<DashboardWidgetUser>
    {
        public DbCommand ConstructInsertCommand(Database db, DashboardWidgetUser dashboardWidgetUser)
        {
            var dbCommand = db.GetStoredProcCommand("InsertDashboardWidgetUser");

            // The key is declared as an 8-byte Int64 output parameter and is added before any
            // input. The entity's own DashboardWidgetUserID property is never sent.
            db.AddOutParameter(dbCommand, "dashboardWidgetUserID", DbType.Int64, 8);

            // Each nullable value or string is added only when it holds a value, so a null
            // property produces no parameter at all. For example, an entity with only WidgetID and
            // UserName set yields a command with the output key plus those two inputs.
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
        /// Must run after the command built by ConstructInsertCommand has executed. It casts the
        /// parameter value directly to long and writes it into the same entity instance that was
        /// passed in.
        /// </summary>
        public void SetNewID( Database db, DbCommand command, DashboardWidgetUser dashboardWidgetUser )
        {
            dashboardWidgetUser.DashboardWidgetUserID = ( long ) db.GetParameterValue( command, "DashboardWidgetUserID" );
        }

        /// <summary>
        /// Maps the lower-camel parameter names used in the insert command to Pascal-case entity
        /// properties, for example "createdOn" to "CreatedOn". The match is case-sensitive.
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
                default:
                    // An unmatched name throws, so the method returns only one of the eleven names
                    // above.
                    throw new ArgumentException(string.Format(CultureInfo.CurrentCulture, GenericResources.InvalidParameterName), dbParameter);
            }
            return businessEntityName;
        }
    }
}
