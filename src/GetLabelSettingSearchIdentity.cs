/*
 * Carries the filter and paging inputs for a label-setting search, one property per parameter that
 * GetLabelSettingSearchSelectionFactory sends to the procedure. The constructor copies its sixteen
 * arguments into the matching properties without any check. The setters are public, so a caller
 * can change a criterion after construction and before the command is built.
 */
using System;

namespace BraveNor.LIMS.DAL.DataAccess
{
    internal class GetLabelSettingSearchIdentity
    {
        /// <summary>
        /// Every argument must be given by position, even when it is null. Swapping two int?
        /// arguments still compiles but fills the wrong property, and so the wrong procedure
        /// parameter.
        /// </summary>
        public GetLabelSettingSearchIdentity(int? labelSettingID, int? locationID, int? workTypeID, int? labelTypeID, int? reportTemplateID, string labelSettingDescription, int? defaulLabelQty, bool? active, int? flags, DateTime? createdOn, string createdBy, DateTime? lastUpdatedOn, string lastUpdatedBy, int? currentPage, int? pageSize, string sortBy)
        {
            this.LabelSettingID = labelSettingID;
            this.LocationID = locationID;
            this.WorkTypeID = workTypeID;
            this.LabelTypeID = labelTypeID;
            this.ReportTemplateID = reportTemplateID;
            this.LabelSettingDescription = labelSettingDescription;
            this.DefaulLabelQty = defaulLabelQty;
            this.Active = active;
            this.Flags = flags;
            this.CreatedOn = createdOn;
            this.CreatedBy = createdBy;
            this.LastUpdatedOn = lastUpdatedOn;
            this.LastUpdatedBy = lastUpdatedBy;
            // CurrentPage, PageSize and SortBy are not LabelSetting fields; they pass through to
            // the procedure as they are, with no range or format check in this type.
            this.CurrentPage = currentPage;
            this.PageSize = pageSize;
            this.SortBy = sortBy;
        }

        /// <summary>
        /// Height and Width have no property here, so they cannot be sent as search criteria.
        /// </summary>
        public int? LabelSettingID
        {
            get;
            set;
        }
        public int? LocationID
        {
            get;
            set;
        }
        public int? WorkTypeID
        {
            get;
            set;
        }
        public int? LabelTypeID
        {
            get;
            set;
        }
        public int? ReportTemplateID
        {
            get;
            set;
        }
        public string LabelSettingDescription
        {
            get;
            set;
        }
        public int? DefaulLabelQty
        {
            get;
            set;
        }
        public bool? Active
        {
            get;
            set;
        }
        public int? Flags
        {
            get;
            set;
        }
        public DateTime? CreatedOn
        {
            get;
            set;
        }
        public string CreatedBy
        {
            get;
            set;
        }
        public DateTime? LastUpdatedOn
        {
            get;
            set;
        }
        public string LastUpdatedBy
        {
            get;
            set;
        }
        public int? CurrentPage
        {
            get;
            set;
        }
        public int? PageSize
        {
            get;
            set;
        }
        public string SortBy
        {
            get;
            set;
        }
    }
}
