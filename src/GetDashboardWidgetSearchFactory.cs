/*
 * Maps one row of the paged widget search result to a DashboardWidget, copying each column by name
 * and skipping NULLs. Each search row carries an RCount column in addition to the seventeen
 * columns the ID-based factories read, and it is read first into the entity's RCount property.
 * Construct works on whatever row the reader is on and never moves it.
 */
using System;
using System.Data;
using System.Text;
using BraveNor.LIMS.DAL.BusinessEntities;

namespace BraveNor.LIMS.DAL.DataAccess
{
    internal class GetDashboardWidgetSearchFactory : IDomainObjectFactory<DashboardWidget>
    {
        #region Public Methods

        public DashboardWidget Construct(IDataReader reader)
        {
            DashboardWidget dashboardWidget = new DashboardWidget();

            {
                int ordinal = reader.GetOrdinal("RCount");
                // RCount must be present in every search row; if the result lacks it, GetOrdinal
                // throws IndexOutOfRangeException before any other column is read.
                if (!reader.IsDBNull(ordinal)) dashboardWidget.RCount = reader.GetInt32(ordinal);
            }
            {
                int ordinal = reader.GetOrdinal("DashboardWidgetID");
                // From here on, the columns and types match the ID-based widget factories exactly,
                // and each factory keeps its own copy of this mapping.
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
                // Flags is an integer column read as it is; no bit decoding happens here.
                if (!reader.IsDBNull(ordinal)) dashboardWidget.Flags = reader.GetInt32(ordinal);
            }
            {
                int ordinal = reader.GetOrdinal("Active");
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
                // CssClass, CssStyle and PrimaryTable are plain strings, and a NULL leaves each
                // one as a new entity has it.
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
                // Default and Active are read with GetBoolean and need boolean-typed columns.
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
                // Timestamps are copied exactly as the reader returns them.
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
            // The entity carries RCount alongside its own fields, so every widget built from a
            // search row holds that row's value.
            return dashboardWidget;
        }

        #endregion

    }
}
