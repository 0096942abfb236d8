/*
 * Turns the current row of a data reader into a DashboardWidget, copying each column by name into
 * the matching property. Construct never calls Read, so the caller must already have positioned
 * the reader on a row. A column that is NULL is skipped, and that property keeps whatever value a
 * new DashboardWidget holds.
 */
using System;
using System.Data;
using System.Text;
using BraveNor.LIMS.DAL.BusinessEntities;

namespace BraveNor.LIMS.DAL.DataAccess
{
    internal sealed class GetDashboardWidgetByDashboardWidgetIDFactory : IDomainObjectFactory<DashboardWidget>
    {
        #region Public Methods

        public DashboardWidget Construct(IDataReader reader)
        {
            DashboardWidget dashboardWidget = new DashboardWidget();

            {
                // Each bare block gives its own ordinal variable a separate scope, so the name can
                // be reused for every column. GetOrdinal finds the column by name and throws
                // IndexOutOfRangeException if the result set lacks it.
                int ordinal = reader.GetOrdinal("DashboardWidgetID");
                // IsDBNull is checked first because a typed getter cannot return NULL for an int.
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
                // Active and Default are read with GetBoolean, so those columns must be
                // boolean-typed.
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
                // A NULL text column leaves the property unset rather than turning it into an
                // empty string.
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
                // Date columns are read with GetDateTime and stored as returned, with no time-zone
                // conversion.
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
            // Returns the filled entity and leaves the reader on the same row.
            return dashboardWidget;
        }

        #endregion

    }
}
