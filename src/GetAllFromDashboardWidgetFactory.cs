/*
 * Turns the current row of a DashboardWidget result set into a new DashboardWidget entity, column
 * by column. It never calls Read, so moving between rows is left to the caller.
 * DashboardWidgetRepository.GetAllFromDashboardWidget hands an instance of it to the base Find.
 */
namespace BraveNor.LIMS.DAL.DataAccess
{
  /// <summary>
  /// Implements IDomainObjectFactory for getting an object collection of type DashboardWidget
  /// </summary>
  internal class GetAllFromDashboardWidgetFactory : IDomainObjectFactory<BraveNor.LIMS.DAL.BusinessEntities.DashboardWidget>
  {
    /// <summary>
    /// Fills the domain object from data in the reader
    /// </summary>
    /// <param name="reader">The data reader object</param>
    public BraveNor.LIMS.DAL.BusinessEntities.DashboardWidget Construct(System.Data.IDataReader reader)
    {
      // Starts from a fresh entity, so a DBNull column leaves its property at whatever the
      // entity's constructor sets.
      BraveNor.LIMS.DAL.BusinessEntities.DashboardWidget dashboardWidget = new BraveNor.LIMS.DAL.BusinessEntities.DashboardWidget();

      // Columns are looked up by name, so their order in the result set does not matter, but a
      // missing column makes GetOrdinal throw. IsDBNull is checked before each typed getter
      // because the getters throw on a null value.
      int dashboardWidgetIDOrdinal = reader.GetOrdinal("DashboardWidgetID");
      if (!reader.IsDBNull(dashboardWidgetIDOrdinal))
      {
        // GetInt32 performs no conversion: the column must come back as a 32-bit integer, or the
        // getter throws.
        dashboardWidget.DashboardWidgetID = reader.GetInt32(dashboardWidgetIDOrdinal);
      }

      int dashboardIDOrdinal = reader.GetOrdinal("DashboardID");
      if (!reader.IsDBNull(dashboardIDOrdinal))
      {
        dashboardWidget.DashboardID = reader.GetInt32(dashboardIDOrdinal);
      }

      int widgetIDOrdinal = reader.GetOrdinal("WidgetID");
      if (!reader.IsDBNull(widgetIDOrdinal))
      {
        dashboardWidget.WidgetID = reader.GetInt32(widgetIDOrdinal);
      }

      int flagsOrdinal = reader.GetOrdinal("Flags");
      if (!reader.IsDBNull(flagsOrdinal))
      {
        dashboardWidget.Flags = reader.GetInt32(flagsOrdinal);
      }

      int activeOrdinal = reader.GetOrdinal("Active");
      if (!reader.IsDBNull(activeOrdinal))
      {
        // Active, and Default below, are read with GetBoolean, so those columns must come back as
        // boolean values.
        dashboardWidget.Active = reader.GetBoolean(activeOrdinal);
      }

      int widthOrdinal = reader.GetOrdinal("Width");
      if (!reader.IsDBNull(widthOrdinal))
      {
        dashboardWidget.Width = reader.GetInt32(widthOrdinal);
      }

      int heightOrdinal = reader.GetOrdinal("Height");
      if (!reader.IsDBNull(heightOrdinal))
      {
        dashboardWidget.Height = reader.GetInt32(heightOrdinal);
      }

      int cssClassOrdinal = reader.GetOrdinal("CssClass");
      if (!reader.IsDBNull(cssClassOrdinal))
      {
        dashboardWidget.CssClass = reader.GetString(cssClassOrdinal);
      }

      int cssStyleOrdinal = reader.GetOrdinal("CssStyle");
      if (!reader.IsDBNull(cssStyleOrdinal))
      {
        dashboardWidget.CssStyle = reader.GetString(cssStyleOrdinal);
      }

      int primaryTableOrdinal = reader.GetOrdinal("PrimaryTable");
      if (!reader.IsDBNull(primaryTableOrdinal))
      {
        dashboardWidget.PrimaryTable = reader.GetString(primaryTableOrdinal);
      }

      int sequenceOrdinal = reader.GetOrdinal("Sequence");
      if (!reader.IsDBNull(sequenceOrdinal))
      {
        dashboardWidget.Sequence = reader.GetInt32(sequenceOrdinal);
      }

      int defaultOrdinal = reader.GetOrdinal("Default");
      if (!reader.IsDBNull(defaultOrdinal))
      {
        dashboardWidget.Default = reader.GetBoolean(defaultOrdinal);
      }

      int userNameOrdinal = reader.GetOrdinal("UserName");
      if (!reader.IsDBNull(userNameOrdinal))
      {
        dashboardWidget.UserName = reader.GetString(userNameOrdinal);
      }

      int createdByOrdinal = reader.GetOrdinal("CreatedBy");
      if (!reader.IsDBNull(createdByOrdinal))
      {
        dashboardWidget.CreatedBy = reader.GetString(createdByOrdinal);
      }

      int createdOnOrdinal = reader.GetOrdinal("CreatedOn");
      if (!reader.IsDBNull(createdOnOrdinal))
      {
        // The date is stored exactly as the reader returns it; no time zone handling is done here.
        dashboardWidget.CreatedOn = reader.GetDateTime(createdOnOrdinal);
      }

      int lastUpdatedByOrdinal = reader.GetOrdinal("LastUpdatedBy");
      if (!reader.IsDBNull(lastUpdatedByOrdinal))
      {
        dashboardWidget.LastUpdatedBy = reader.GetString(lastUpdatedByOrdinal);
      }

      int lastUpdatedOnOrdinal = reader.GetOrdinal("LastUpdatedOn");
      if (!reader.IsDBNull(lastUpdatedOnOrdinal))
      {
        dashboardWidget.LastUpdatedOn = reader.GetDateTime(lastUpdatedOnOrdinal);
      }

      return dashboardWidget;
    }
  }
}
