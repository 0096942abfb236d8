/*
 * Carries all filter, paging and sorting arguments of the widget search as one object, so the
 * selection factory can take a single typed argument. The constructor copies each argument into
 * the property of the same name with no checks or defaults. The selection factory later sends each
 * property as a stored-procedure parameter, including null ones.
 */
using System;
using BraveNor.LIMS.DAL.BusinessEntities;

namespace BraveNor.LIMS.DAL.DataAccess
{
    internal class GetDashboardWidgetSearchIdentity
    {
        #region Constructors

        public GetDashboardWidgetSearchIdentity(int? dashboardWidgetID, int? dashboardID, int? widgetID, int? flags, bool? active, int? width, int? height, string cssClass, string cssStyle, string primaryTable, int? sequence, bool? @default, string userName, string createdBy, DateTime? createdOn, string lastUpdatedBy, DateTime? lastUpdatedOn, int? currentPage, int? pageSize, string sortBy)
        {
            DashboardWidgetID = dashboardWidgetID;
            DashboardID = dashboardID;
            WidgetID = widgetID;
            Flags = flags;
            Active = active;
            Width = width;
            Height = height;
            CssClass = cssClass;
            CssStyle = cssStyle;
            PrimaryTable = primaryTable;
            Sequence = sequence;
            Default = @default;
            UserName = userName;
            CreatedBy = createdBy;
            CreatedOn = createdOn;
            LastUpdatedBy = lastUpdatedBy;
            LastUpdatedOn = lastUpdatedOn;
            CurrentPage = currentPage;
            PageSize = pageSize;
            SortBy = sortBy;
        }

        #endregion

        #region Properties

        /// <summary>
        /// The properties are settable, so a caller can change one filter after construction
        /// without building a new object.
        /// </summary>
        public int? DashboardWidgetID { get; set; }
        public int? DashboardID { get; set; }
        public int? WidgetID { get; set; }
        public int? Flags { get; set; }
        public bool? Active { get; set; }
        public int? Width { get; set; }
        public int? Height { get; set; }
        public string CssClass { get; set; }
        public string CssStyle { get; set; }
        public string PrimaryTable { get; set; }
        public int? Sequence { get; set; }
        public bool? Default { get; set; }
        public string UserName { get; set; }
        public string CreatedBy { get; set; }
        public DateTime? CreatedOn { get; set; }
        public string LastUpdatedBy { get; set; }
        public DateTime? LastUpdatedOn { get; set; }
        /// <summary>
        /// CurrentPage, PageSize and SortBy are passed through unchanged. No range is enforced
        /// here, so a zero or negative page size reaches the procedure as given.
        /// </summary>
        public int? CurrentPage { get; set; }
        public int? PageSize { get; set; }
        public string SortBy { get; set; }

        #endregion

    }
}
