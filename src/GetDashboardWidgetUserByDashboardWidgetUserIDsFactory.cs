/*
 * Builds one DashboardWidgetUser entity from the current row of a result set. It reads every
 * column by name and skips any that is DBNull, and it does not advance the reader.
 */
using System;

namespace BraveNor.LIMS.DAL.DataAccess
{
  /// <summary>
  /// Implements IDomainObjectFactory for getting an object collection of type DashboardWidgetUser
  /// </summary>
  internal sealed class GetDashboardWidgetUserByDashboardWidgetUserIDsFactory : IDomainObjectFactory<BraveNor.LIMS.DAL.BusinessEntities.DashboardWidgetUser>
  {
    /// <summary>
    /// Fills the domain object from data in the reader
    /// </summary>
    /// <param name="reader">The data reader object</param>
    public BraveNor.LIMS.DAL.BusinessEntities.DashboardWidgetUser Construct(System.Data.IDataReader reader)
    {
      // Any property whose column is DBNull keeps the value the entity's constructor gives it.
      BraveNor.LIMS.DAL.BusinessEntities.DashboardWidgetUser dashboardWidgetUser = new BraveNor.LIMS.DAL.BusinessEntities.DashboardWidgetUser();

      int dashboardWidgetUserIDOrdinal = reader.GetOrdinal("DashboardWidgetUserID");
      if (!reader.IsDBNull(dashboardWidgetUserIDOrdinal))
      {
        // The key is read with GetInt64, so the column must be a 64-bit integer, whereas
        // DashboardID and WidgetID below are read as 32-bit.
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

      // Columns are found by name, so the result set's column order need not match the order read
      // here.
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
        // Every column read here must be present in the result, even if all its values are null,
        // because a missing name makes GetOrdinal throw.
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
        dashboardWidgetUser.LastUpdatedOn = reader.GetDateTime(lastUpdatedOnOrdinal);
      }

      return dashboardWidgetUser;
    }
  }
}
