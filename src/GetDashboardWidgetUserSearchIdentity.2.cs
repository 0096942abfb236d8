using System;
namespace BraveNor.LIMS.DAL.DataAccess
{
  /// <summary>
  /// Defines the search identity for getting an object collection of type DashboardWidgetUser
  /// </summary>
  internal class GetDashboardWidgetUserSearchIdentity
  {
    /// <summary>
    /// Initializes an instance of the GetDashboardWidgetUserSearchIdentity class
    /// </summary>
    public GetDashboardWidgetUserSearchIdentity(long? dashboardWidgetUserID, int? dashboardID, int? widgetID, int? sequence, int? flags, bool? active, string userName, string createdBy, DateTime? createdOn, string lastUpdatedBy, DateTime? lastUpdatedOn, int? currentPage, int? pageSize, string sortBy)
    {
      // Every criterion is nullable; a null value is still passed to the procedure, which decides
      // whether null means "do not filter".
      DashboardWidgetUserID = dashboardWidgetUserID;
      DashboardID = dashboardID;
      WidgetID = widgetID;
      Sequence = sequence;
      Flags = flags;
      Active = active;
      UserName = userName;
      CreatedBy = createdBy;
      CreatedOn = createdOn;
      LastUpdatedBy = lastUpdatedBy;
      LastUpdatedOn = lastUpdatedOn;
      // CurrentPage and PageSize are passed through unchecked; zero or negative values reach the
      // procedure as given.
      CurrentPage = currentPage;
      PageSize = pageSize;
      // SortBy is sent as a plain string parameter; which values it accepts is decided by the
      // stored procedure.
      SortBy = sortBy;
    }
    /// <summary>
    /// Gets or sets the DashboardWidgetUserID property
    /// </summary>
    public long? DashboardWidgetUserID { get; set; }
    /// <summary>
    /// Gets or sets the DashboardID property
    /// </summary>
    public int? DashboardID { get; set; }
    /// <summary>
    /// Gets or sets the WidgetID property
    /// </summary>
    public int? WidgetID { get; set; }
    /// <summary>
    /// Gets or sets the Sequence property
    /// </summary>
    public int? Sequence { get; set; }
    /// <summary>
    /// Gets or sets the Flags property
    /// </summary>
    public int? Flags { get; set; }
    /// <summary>
    /// Gets or sets the Active property
    /// </summary>
    public bool? Active { get; set; }
    /// <summary>
    /// Gets or sets the UserName property
    /// </summary>
    public string UserName { get; set; }
    /// <summary>
    /// Gets or sets the CreatedBy property
    /// </summary>
    public string CreatedBy { get; set; }
    /// <summary>
    /// Gets or sets the CreatedOn property
    /// </summary>
    public DateTime? CreatedOn { get; set; }
    /// <summary>
    /// Gets or sets the LastUpdatedBy property
    /// </summary>
    public string LastUpdatedBy { get; set; }
    /// <summary>
    /// Gets or sets the LastUpdatedOn property
    /// </summary>
    public DateTime? LastUpdatedOn { get; set; }
    /// <summary>
    /// Gets or sets the CurrentPage property
    /// </summary>
    public int? CurrentPage { get; set; }
    /// <summary>
    /// Gets or sets the PageSize property
    /// </summary>
    public int? PageSize { get; set; }
    /// <summary>
    /// Gets or sets the SortBy property
    /// </summary>
    public string SortBy { get; set; }
  }
}
