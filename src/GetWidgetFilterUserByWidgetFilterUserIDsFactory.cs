/*
 * Maps one row of a reader onto a new WidgetFilterUser, one named column at a time. A DB-null
 * column is skipped and its property keeps the value it starts with. The nine columns and their
 * getters are the same as in the other WidgetFilterUser row factories.
 */
using System.Data;
using BraveNor.LIMS.DAL.BusinessEntities;

namespace BraveNor.LIMS.DAL.DataAccess
{
  internal sealed class GetWidgetFilterUserByWidgetFilterUserIDsFactory : IDomainObjectFactory<WidgetFilterUser> {
    public WidgetFilterUser Construct(IDataReader reader) {
      WidgetFilterUser widgetFilterUser = new WidgetFilterUser();

      // The ordinal is declared once and reassigned before each column, so no value carries over
      // from one column to the next.
      int ordinal;
      ordinal = reader.GetOrdinal("WidgetFilterUserID");
      if(!reader.IsDBNull(ordinal)) {
        widgetFilterUser.WidgetFilterUserID = reader.GetInt64(ordinal);
      }
      ordinal = reader.GetOrdinal("WidgetQueryFilterID");
      if(!reader.IsDBNull(ordinal)) {
        // WidgetQueryFilterID is the only ID read with GetInt32; WidgetFilterUserID and
        // DashboardWidgetUserID use GetInt64.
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
      // Every property that was not assigned keeps the default of a freshly constructed
      // WidgetFilterUser.
      return widgetFilterUser;
    }
  }
}
