/*
 * Builds one WidgetFilterUser entity from the current row of a data reader. Each of the nine
 * columns is found by name and copied onto the matching property only when it is not DB null. A
 * null column leaves its property at whatever value a new WidgetFilterUser starts with.
 */
using System.Data;
using BraveNor.LIMS.DAL.BusinessEntities;

namespace BraveNor.LIMS.DAL.DataAccess
{
  internal class GetAllFromWidgetFilterUserFactory : IDomainObjectFactory<WidgetFilterUser> {

    public WidgetFilterUser Construct(IDataReader reader) {
      WidgetFilterUser widgetFilterUser = new WidgetFilterUser();

      int ordinal = 0;      
      // GetOrdinal fails if the result set has no column with this name, so every column read
      // below must be present in the row.
      ordinal = reader.GetOrdinal("WidgetFilterUserID");
      if(!reader.IsDBNull(ordinal)) {
        widgetFilterUser.WidgetFilterUserID = reader.GetInt64(ordinal);
      }

      ordinal = reader.GetOrdinal("WidgetQueryFilterID");
      if(!reader.IsDBNull(ordinal)) {
        // This ID is read as a 32-bit value, while the other two IDs are read as 64-bit; each
        // typed getter must match the column's stored type.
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

      // The reader is not advanced here; the caller moves it from row to row and calls Construct
      // once per row.
      return widgetFilterUser;
    }

  }
}
