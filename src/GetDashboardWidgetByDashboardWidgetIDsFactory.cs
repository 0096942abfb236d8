/*
 * Maps one row of the multi-ID widget query to a DashboardWidget. It reads the same seventeen
 * columns, by name and in the same way, as the single-ID row factory. The reader must already be
 * on a row because Construct never calls Read, and each call on a row produces one entity. Any
 * NULL column is left out, so that property keeps the value a newly constructed DashboardWidget
 * gives it.
 */
using System;
using System.Data;
using System.Text;
using BraveNor.LIMS.DAL.BusinessEntities;

namespace BraveNor.LIMS.DAL.DataAccess
{
    internal sealed class GetDashboardWidgetByDashboardWidgetIDsFactory : IDomainObjectFactory<DashboardWidget>
    {
        #region Public Methods

        public DashboardWidget Construct(IDataReader reader)
        {
            DashboardWidget dashboardWidget = new DashboardWidget();

            {
                // Looking up the ordinal by name makes the mapping independent of column order; an
                // absent column name throws IndexOutOfRangeException. The braces limit each
                // ordinal to its own block.
                int ordinal = reader.GetOrdinal("DashboardWidgetID");
                // The NULL check comes before the typed read because the getter has no way to
                // return NULL for an int.
                if (!reader.IsDBNull(ordinal)) dashboardWidget.DashboardWidgetID = reader.GetInt32(ordinal);
            }
            {
                int ordinal = reader.GetOrdinal("DashboardID");
                if (!reader.IsDBNull(ordinal)) dashboardWidget.DashboardID = reader.GetInt32(ordinal);
            }
            {
                int ordinal = reader.GetOrdinal("WidgetID");
                if (!reader.IsDBNull(ordinal)) dashboardWidget.WidgetID = reader.GetInt32(ordinal);
            }
            {
                int ordinal = reader.GetOrdinal("Flags");
                if (!reader.IsDBNull(ordinal)) dashboardWidget.Flags = reader.GetInt32(ordinal);
            }
            {
                int ordinal = reader.GetOrdinal("Active");
                // Boolean columns use GetBoolean; a NULL leaves Active as the new entity had it.
                if (!reader.IsDBNull(ordinal)) dashboardWidget.Active = reader.GetBoolean(ordinal);
            }
            {
                int ordinal = reader.GetOrdinal("Width");
                if (!reader.IsDBNull(ordinal)) dashboardWidget.Width = reader.GetInt32(ordinal);
            }
            {
                int ordinal = reader.GetOrdinal("Height");
                if (!reader.IsDBNull(ordinal)) dashboardWidget.Height = reader.GetInt32(ordinal);
            }
            {
                int ordinal = reader.GetOrdinal("CssClass");
                // Strings are copied as read; an empty string is kept, and only NULL is skipped.
                if (!reader.IsDBNull(ordinal)) dashboardWidget.CssClass = reader.GetString(ordinal);
            }
            {
                int ordinal = reader.GetOrdinal("CssStyle");
                if (!reader.IsDBNull(ordinal)) dashboardWidget.CssStyle = reader.GetString(ordinal);
            }
            {
                int ordinal = reader.GetOrdinal("PrimaryTable");
                if (!reader.IsDBNull(ordinal)) dashboardWidget.PrimaryTable = reader.GetString(ordinal);
            }
            {
                int ordinal = reader.GetOrdinal("Sequence");
                if (!reader.IsDBNull(ordinal)) dashboardWidget.Sequence = reader.GetInt32(ordinal);
            }
            {
                int ordinal = reader.GetOrdinal("Default");
                if (!reader.IsDBNull(ordinal)) dashboardWidget.Default = reader.GetBoolean(ordinal);
            }
            {
                int ordinal = reader.GetOrdinal("UserName");
                if (!reader.IsDBNull(ordinal)) dashboardWidget.UserName = reader.GetString(ordinal);
            }
            {
                int ordinal = reader.GetOrdinal("CreatedBy");
                if (!reader.IsDBNull(ordinal)) dashboardWidget.CreatedBy = reader.GetString(ordinal);
            }
            {
                int ordinal = reader.GetOrdinal("CreatedOn");
                // CreatedOn and LastUpdatedOn are taken with GetDateTime, keeping whatever kind
                // and precision the provider returns.
                if (!reader.IsDBNull(ordinal)) dashboardWidget.CreatedOn = reader.GetDateTime(ordinal);
            }
            {
                int ordinal = reader.GetOrdinal("LastUpdatedBy");
                if (!reader.IsDBNull(ordinal)) dashboardWidget.LastUpdatedBy = reader.GetString(ordinal);
            }
            {
                int ordinal = reader.GetOrdinal("LastUpdatedOn");
                if (!reader.IsDBNull(ordinal)) dashboardWidget.LastUpdatedOn = reader.GetDateTime(ordinal);
            }
            // Each call yields a new, separate entity; nothing is cached between rows.
            return dashboardWidget;
        }

        #endregion

    }
}
