/*
 * Maps one row of a search result onto a WidgetFilterUser. It reads the RCount column first and
 * then the same nine entity columns as the other row factories. Each column is found by name, and
 * DB-null values are skipped.
 */
using System.Data;
using BraveNor.LIMS.DAL.BusinessEntities;

namespace BraveNor.LIMS.DAL.DataAccess
{
  internal class GetWidgetFilterUserSearchFactory : IDomainObjectFactory<WidgetFilterUser> {

    public WidgetFilterUser Construct(IDataReader reader) {
      WidgetFilterUser widgetFilterUser = new WidgetFilterUser();

      int ordinal = 0;
      // RCount is taken from the row itself, not counted here, and it is stored on each entity
      // built. The search result must include this column, or GetOrdinal fails before any other
      // field is read.
      ordinal = reader.GetOrdinal("RCount");
      if(!reader.IsDBNull(ordinal)) {
        // RCount is read with GetInt32, so the column must be a 32-bit integer.
        widgetFilterUser.RCount = reader.GetInt32(ordinal);
      }

      ordinal = reader.GetOrdinal("WidgetFilterUserID");
      if(!reader.IsDBNull(ordinal)) {
        widgetFilterUser.WidgetFilterUserID = reader.GetInt64(ordinal);
      }

      ordinal = reader.GetOrdinal("WidgetQueryFilterID");
      if(!reader.IsDBNull(ordinal)) {
        widgetFilterUser.WidgetQueryFilterID = reader.GetInt32(ordinal);
      }

      ordinal = reader.GetOrdinal("DashboardWidgetUserID");
      if(!reader.IsDBNull(ordinal)) {
        widgetFilterUser.DashboardWidgetUserID = reader.GetInt64(ordinal);
      }

      ordinal = reader.GetOrdinal("FilterValues");
      if(!reader.IsDBNull(ordinal)) {
        widgetFilterUser.FilterValues = reader.GetString(ordinal);
      }

      ordinal = reader.GetOrdinal("Active");
      if(!reader.IsDBNull(ordinal)) {
        widgetFilterUser.Active = reader.GetBoolean(ordinal);
      }

      ordinal = reader.GetOrdinal("CreatedBy");
      if(!reader.IsDBNull(ordinal)) {
        widgetFilterUser.CreatedBy = reader.GetString(ordinal);
      }

      ordinal = reader.GetOrdinal("CreatedOn");
      if(!reader.IsDBNull(ordinal)) {
        widgetFilterUser.CreatedOn = reader.GetDateTime(ordinal);
      }

      ordinal = reader.GetOrdinal("LastUpdatedBy");
      if(!reader.IsDBNull(ordinal)) {
        widgetFilterUser.LastUpdatedBy = reader.GetString(ordinal);
      }

      ordinal = reader.GetOrdinal("LastUpdatedOn");
      if(!reader.IsDBNull(ordinal)) {
        widgetFilterUser.LastUpdatedOn = reader.GetDateTime(ordinal);
      }

      // A row whose columns are all null still yields an entity, with every property at its
      // starting value.
      return widgetFilterUser;
    }

  }
}
