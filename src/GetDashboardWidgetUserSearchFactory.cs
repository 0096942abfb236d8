/*
 * Turns each row of the dashboard widget user search result into a DashboardWidgetUser, copying
 * RCount onto the entity along with the eleven entity columns. Columns are looked up by name and
 * copied only when not DBNull, so a null leaves the property at its default.
 */
using System;
using System.Data;
using BraveNor.LIMS.DAL.BusinessEntities;


namespace BraveNor.LIMS.DAL.DataAccess
{
    internal class GetDashboardWidgetUserSearchFactory : IDomainObjectFactory<DashboardWidgetUser>
    {
        public DashboardWidgetUser Construct(IDataReader reader)
        {
			 var dashboardWidgetUser = new DashboardWidgetUser();

			// RCount must be present in every returned row, or GetOrdinal throws. The get-all and
			// by-key factories do not read it.
			var rCount = reader.GetOrdinal("RCount");
            if (!reader.IsDBNull(rCount))
            {
                 dashboardWidgetUser.RCount = reader.GetInt32(rCount);
            }

			var dashboardWidgetUserID = reader.GetOrdinal("DashboardWidgetUserID");
            if (!reader.IsDBNull(dashboardWidgetUserID))
            {
                 // The id is read as Int64, as the search sends it, so the result column must be
                 // bigint.
                 dashboardWidgetUser.DashboardWidgetUserID = reader.GetInt64(dashboardWidgetUserID);
            }
			var dashboardID = reader.GetOrdinal("DashboardID");
            if (!reader.IsDBNull(dashboardID))
            {
                 // DashboardID, WidgetID, Sequence and Flags are all read with GetInt32 and need
                 // int columns.
                 dashboardWidgetUser.DashboardID = reader.GetInt32(dashboardID);
            }
			var widgetID = reader.GetOrdinal("WidgetID");
            if (!reader.IsDBNull(widgetID))
            {
                 dashboardWidgetUser.WidgetID = reader.GetInt32(widgetID);
            }
			var sequence = reader.GetOrdinal("Sequence");
            if (!reader.IsDBNull(sequence))
            {
                 dashboardWidgetUser.Sequence = reader.GetInt32(sequence);
            }
			var flags = reader.GetOrdinal("Flags");
            if (!reader.IsDBNull(flags))
            {
                 dashboardWidgetUser.Flags = reader.GetInt32(flags);
            }
			var active = reader.GetOrdinal("Active");
            if (!reader.IsDBNull(active))
            {
                 // Active is read with GetBoolean and needs a bit column.
                 dashboardWidgetUser.Active = reader.GetBoolean(active);
            }
			var userName = reader.GetOrdinal("UserName");
            if (!reader.IsDBNull(userName))
            {
                 // The three string columns are copied as returned by GetString, with no trimming
                 // or conversion here.
                 dashboardWidgetUser.UserName = reader.GetString(userName);
            }
			var createdBy = reader.GetOrdinal("CreatedBy");
            if (!reader.IsDBNull(createdBy))
            {
                 dashboardWidgetUser.CreatedBy = reader.GetString(createdBy);
            }
			var createdOn = reader.GetOrdinal("CreatedOn");
            if (!reader.IsDBNull(createdOn))
            {
                 dashboardWidgetUser.CreatedOn = reader.GetDateTime(createdOn);
            }
			var lastUpdatedBy = reader.GetOrdinal("LastUpdatedBy");
            if (!reader.IsDBNull(lastUpdatedBy))
            {
                 dashboardWidgetUser.LastUpdatedBy = reader.GetString(lastUpdatedBy);
            }
			var lastUpdatedOn = reader.GetOrdinal("LastUpdatedOn");
            if (!reader.IsDBNull(lastUpdatedOn))
            {
                 dashboardWidgetUser.LastUpdatedOn = reader.GetDateTime(lastUpdatedOn);
            }
			return dashboardWidgetUser;
        }

    }
}
