/*
 * Builds the insert command for a dashboard, reads back the key the database assigns, and maps the
 * procedure's parameter names to entity properties for error reporting. The command must run
 * before SetNewID is called, because an output parameter holds no value until execution. The
 * mapper accepts exactly the lower-camel parameter names added here.
 */
using System;
using System.Data;
using System.Data.Common;
using System.Globalization;
using Microsoft.Practices.EnterpriseLibrary.Data;
using BraveNor.LIMS.DAL.DataAccess.Generic;
using BraveNor.LIMS.DAL.BusinessEntities;


namespace BraveNor.LIMS.DAL.DataAccess
{
    internal sealed class DashboardInsertFactory : IDbToBusinessEntityNameMapper, IInsertFactory<Dashboard>
    {
        #region Public Methods

        public DbCommand ConstructInsertCommand(Database db, Dashboard dashboard)
        {

            DbCommand insertCommand = db.GetStoredProcCommand("InsertDashboard");
            // Output parameter for the new key; size 4 is the byte width of an Int32.
            db.AddOutParameter(insertCommand, "dashboardID", DbType.Int32, 4);
            // Null strings and empty nullables are skipped rather than sent as NULL, so the
            // procedure receives only the fields the caller set. For example, a dashboard with
            // only DashboardName set yields two parameters, dashboardID and dashboardName.
            if (dashboard.DashboardName != null) { db.AddInParameter(insertCommand, "dashboardName", DbType.String, dashboard.DashboardName); }
            if (dashboard.Flags.HasValue) { db.AddInParameter(insertCommand, "flags", DbType.Int32, dashboard.Flags); }
            if (dashboard.Active.HasValue) { db.AddInParameter(insertCommand, "active", DbType.Boolean, dashboard.Active); }
            if (dashboard.CreatedBy != null) { db.AddInParameter(insertCommand, "createdBy", DbType.String, dashboard.CreatedBy); }
            if (dashboard.CreatedOn.HasValue) { db.AddInParameter(insertCommand, "createdOn", DbType.DateTime, dashboard.CreatedOn); }
            if (dashboard.LastUpdatedBy != null) { db.AddInParameter(insertCommand, "lastUpdatedBy", DbType.String, dashboard.LastUpdatedBy); }
            if (dashboard.LastUpdatedOn.HasValue) { db.AddInParameter(insertCommand, "lastUpdatedOn", DbType.DateTime, dashboard.LastUpdatedOn); }

            return insertCommand;

        }

        public void SetNewID(Database db, DbCommand command, Dashboard dashboard)
        {
            // The unboxing cast needs the value to be a boxed int, so a DBNull output throws
            // InvalidCastException.
            dashboard.DashboardID = (int)db.GetParameterValue(command, "DashboardID");

        }

        public string MapDbParameterToBusinessEntityProperty(string dbParameter)
        {
            switch (dbParameter)
            {
                case "dashboardID":
                    return "DashboardID";
                case "dashboardName":
                    return "DashboardName";
                case "flags":
                    return "Flags";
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
            throw new ArgumentException(String.Format(CultureInfo.CurrentCulture, GenericResources.InvalidParameterName), dbParameter);
        }

        #endregion

    }
}
