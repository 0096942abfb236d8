/*
 * Carries the twelve search inputs that GetWidgetFilterUserSearchSelectionFactory turns into
 * stored-procedure parameters: nine nullable column filters, then the page number, the page size
 * and the sort string.
 */
using System;

namespace BraveNor.LIMS.DAL.DataAccess
{
  internal class GetWidgetFilterUserSearchIdentity {

    /// <summary>
    /// Arguments are positional and follow the order in which the properties are declared and in
    /// which the selection factory adds them. A caller must pass values in this order, and since
    /// several arguments share a type, a swap would still compile.
    /// </summary>
    public GetWidgetFilterUserSearchIdentity(Int64? widgetFilterUserID, Int32? widgetQueryFilterID, Int64? dashboardWidgetUserID, String filterValues, Boolean? active, String createdBy, DateTime? createdOn, String lastUpdatedBy, DateTime? lastUpdatedOn, Int32? currentPage, Int32? pageSize, String sortBy) {
      WidgetFilterUserID = widgetFilterUserID;
      WidgetQueryFilterID = widgetQueryFilterID;
      DashboardWidgetUserID = dashboardWidgetUserID;
      FilterValues = filterValues;
      Active = active;
      CreatedBy = createdBy;
      CreatedOn = createdOn;
      LastUpdatedBy = lastUpdatedBy;
      LastUpdatedOn = lastUpdatedOn;
      CurrentPage = currentPage;
      PageSize = pageSize;
      SortBy = sortBy;
    }

    public Int64? WidgetFilterUserID {
      get;
      set;
    }

    public Int32? WidgetQueryFilterID {
      get;
      set;
    }

    public Int64? DashboardWidgetUserID {
      get;
      set;
    }

    /// <summary>
    /// FilterValues and the audit user names are plain strings, where null means "no value"; the
    /// other filters use nullable types for the same purpose.
    /// </summary>
    public String FilterValues {
      get;
      set;
    }

    public Boolean? Active {
      get;
      set;
    }

    public String CreatedBy {
      get;
      set;
    }

    public DateTime? CreatedOn {
      get;
      set;
    }

    public String LastUpdatedBy {
      get;
      set;
    }

    public DateTime? LastUpdatedOn {
      get;
      set;
    }

    /// <summary>
    /// The paging and sort values are stored exactly as given; nothing here sets defaults or checks
    /// ranges.
    /// </summary>
    public Int32? CurrentPage {
      get;
      set;
    }

    public Int32? PageSize {
      get;
      set;
    }

    public String SortBy {
      get;
      set;
    }
  }
}
