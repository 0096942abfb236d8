/*
 * Builds one DashboardWidgetUser entity from the current row of a search result. It reads RCount
 * plus the same columns as the lookup-by-ID factory, each by name and only when the value is not
 * DBNull.
 */
using System;

namespace BraveNor.LIMS.DAL.DataAccess
{
  /// <summary>
  /// Implements IDomainObjectFactory for getting an object collection of type DashboardWidgetUser
  /// </summary>
  internal class GetDashboardWidgetUserSearchFactory : IDomainObjectFactory<BraveNor.LIMS.DAL.BusinessEntities.DashboardWidgetUser>
  {
    /// <summary>
    /// Fills the domain object from data in the reader
    /// </summary>
    /// <param name="reader">The data reader object</param>
    public BraveNor.LIMS.DAL.BusinessEntities.DashboardWidgetUser Construct(System.Data.IDataReader reader)
    {
      BraveNor.LIMS.DAL.BusinessEntities.DashboardWidgetUser dashboardWidgetUser = new BraveNor.LIMS.DAL.BusinessEntities.DashboardWidgetUser();

      // RCount must be present in the search result, or GetOrdinal throws. It is read from each
      // row like any other column and stored on the entity built from that row.
      int rCountOrdinal = reader.GetOrdinal("RCount");
      if (!reader.IsDBNull(rCountOrdinal))
      {
        dashboardWidgetUser.RCount = reader.GetInt32(rCountOrdinal);
      }

      int dashboardWidgetUserIDOrdinal = reader.GetOrdinal("DashboardWidgetUserID");
      if (!reader.IsDBNull(dashboardWidgetUserIDOrdinal))
      {
        // The key column must be a 64-bit integer, since GetInt64 does no conversion.
        dashboardWidgetUser.DashboardWidgetUserID = reader.GetInt64(dashboardWidgetUserIDOrdinal);
      }

      int dashboardIDOrdinal = reader.GetOrdinal("DashboardID");
      if (!reader.IsDBNull(dashboardIDOrdinal))
      {
        dashboardWidgetUser.DashboardID = reader.GetInt32(dashboardIDOrdinal);
      }

      int widgetIDOrdinal = reader.GetOrdinal("WidgetID");
      if (!reader.IsDBNull(widgetIDOrdinal))
      {
        dashboardWidgetUser.WidgetID = reader.GetInt32(widgetIDOrdinal);
      }

      int sequenceOrdinal = reader.GetOrdinal("Sequence");
      if (!reader.IsDBNull(sequenceOrdinal))
      {
        dashboardWidgetUser.Sequence = reader.GetInt32(sequenceOrdinal);
      }

      int flagsOrdinal = reader.GetOrdinal("Flags");
      if (!reader.IsDBNull(flagsOrdinal))
      {
        dashboardWidgetUser.Flags = reader.GetInt32(flagsOrdinal);
      }

      int activeOrdinal = reader.GetOrdinal("Active");
      if (!reader.IsDBNull(activeOrdinal))
      {
        // Active must come back as a boolean column; GetBoolean throws on any other type.
        dashboardWidgetUser.Active = reader.GetBoolean(activeOrdinal);
      }

      int userNameOrdinal = reader.GetOrdinal("UserName");
      if (!reader.IsDBNull(userNameOrdinal))
      {
        dashboardWidgetUser.UserName = reader.GetString(userNameOrdinal);
      }

      int createdByOrdinal = reader.GetOrdinal("CreatedBy");
      if (!reader.IsDBNull(createdByOrdinal))
      {
        dashboardWidgetUser.CreatedBy = reader.GetString(createdByOrdinal);
      }

      int createdOnOrdinal = reader.GetOrdinal("CreatedOn");
      if (!reader.IsDBNull(createdOnOrdinal))
      {
        dashboardWidgetUser.CreatedOn = reader.GetDateTime(createdOnOrdinal);
      }

      int lastUpdatedByOrdinal = reader.GetOrdinal("LastUpdatedBy");
      if (!reader.IsDBNull(lastUpdatedByOrdinal))
      {
        dashboardWidgetUser.LastUpdatedBy = reader.GetString(lastUpdatedByOrdinal);
      }

      int lastUpdatedOnOrdinal = reader.GetOrdinal("LastUpdatedOn");
      if (!reader.IsDBNull(lastUpdatedOnOrdinal))
      {
        // As with every field above, a DBNull date is skipped rather than read, since the typed
        // getter would throw on it.
        dashboardWidgetUser.LastUpdatedOn = reader.GetDateTime(lastUpdatedOnOrdinal);
      }

      return dashboardWidgetUser;
    }
  }
}
