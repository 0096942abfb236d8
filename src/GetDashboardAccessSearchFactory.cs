/*
 * Turns the current row of the dashboard access search result into a DashboardAccess entity. Each
 * column is located by name, checked for DBNull and copied with a typed getter, so a null column
 * leaves its property at the default of a new entity. The row must carry RCount alongside the
 * fourteen entity columns, or GetOrdinal throws.
 */
using System.Data;
using BraveNor.LIMS.DAL.BusinessEntities;


namespace BraveNor.LIMS.DAL.DataAccess
{
    internal class GetDashboardAccessSearchFactory : IDomainObjectFactory<DashboardAccess>
    {
        public DashboardAccess Construct(IDataReader reader)
        {
			 var dashboardAccess = new DashboardAccess();

			// RCount is read from every row and stored on each entity, so every result object
			// carries its own copy.
			var rCount = reader.GetOrdinal("RCount");
            if (!reader.IsDBNull(rCount))
            {
                 dashboardAccess.RCount = reader.GetInt32(rCount);
            }

			var dashboardAccessID = reader.GetOrdinal("DashboardAccessID");
            if (!reader.IsDBNull(dashboardAccessID))
            {
                 // DashboardAccessID is read as Int32 here, while the DashboardWidgetUser
                 // factories read their key as Int64.
                 dashboardAccess.DashboardAccessID = reader.GetInt32(dashboardAccessID);
            }
			var dashboardID = reader.GetOrdinal("DashboardID");
            if (!reader.IsDBNull(dashboardID))
            {
                 dashboardAccess.DashboardID = reader.GetInt32(dashboardID);
            }
			var belongsTo = reader.GetOrdinal("BelongsTo");
            if (!reader.IsDBNull(belongsTo))
            {
                 dashboardAccess.BelongsTo = reader.GetString(belongsTo);
            }
			var belongsToColumn = reader.GetOrdinal("BelongsToColumn");
            if (!reader.IsDBNull(belongsToColumn))
            {
                 dashboardAccess.BelongsToColumn = reader.GetString(belongsToColumn);
            }
			var belongsToID = reader.GetOrdinal("BelongsToID");
            if (!reader.IsDBNull(belongsToID))
            {
                 // BelongsToID and BelongsToKeyID are read with GetString, so these columns must
                 // be character types even though their names end in ID.
                 dashboardAccess.BelongsToID = reader.GetString(belongsToID);
            }
			var belongsToKey = reader.GetOrdinal("BelongsToKey");
            if (!reader.IsDBNull(belongsToKey))
            {
                 dashboardAccess.BelongsToKey = reader.GetString(belongsToKey);
            }
			var belongsToKeyColumn = reader.GetOrdinal("BelongsToKeyColumn");
            if (!reader.IsDBNull(belongsToKeyColumn))
            {
                 dashboardAccess.BelongsToKeyColumn = reader.GetString(belongsToKeyColumn);
            }
			var belongsToKeyID = reader.GetOrdinal("BelongsToKeyID");
            if (!reader.IsDBNull(belongsToKeyID))
            {
                 dashboardAccess.BelongsToKeyID = reader.GetString(belongsToKeyID);
            }
			var priority = reader.GetOrdinal("Priority");
            if (!reader.IsDBNull(priority))
            {
                 dashboardAccess.Priority = reader.GetInt32(priority);
            }
			var active = reader.GetOrdinal("Active");
            if (!reader.IsDBNull(active))
            {
                 // Active is read with GetBoolean, which needs a bit column.
                 dashboardAccess.Active = reader.GetBoolean(active);
            }
			var createdBy = reader.GetOrdinal("CreatedBy");
            if (!reader.IsDBNull(createdBy))
            {
                 dashboardAccess.CreatedBy = reader.GetString(createdBy);
            }
			var createdOn = reader.GetOrdinal("CreatedOn");
            if (!reader.IsDBNull(createdOn))
            {
                 dashboardAccess.CreatedOn = reader.GetDateTime(createdOn);
            }
			var lastUpdatedBy = reader.GetOrdinal("LastUpdatedBy");
            if (!reader.IsDBNull(lastUpdatedBy))
            {
                 dashboardAccess.LastUpdatedBy = reader.GetString(lastUpdatedBy);
            }
			var lastUpdatedOn = reader.GetOrdinal("LastUpdatedOn");
            if (!reader.IsDBNull(lastUpdatedOn))
            {
                 dashboardAccess.LastUpdatedOn = reader.GetDateTime(lastUpdatedOn);
            }
			return dashboardAccess;
        }

    }
}
