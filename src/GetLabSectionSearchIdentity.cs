using System;
using BraveNor.LIMS.DAL;
using BraveNor.LIMS.DAL.BusinessEntities;

namespace BraveNor.LIMS.DAL.DataAccess
{
    /// <summary>
    /// Carries the search filters and paging options to the selection factory. Every field may be
    /// null; the nullable value types keep a missing filter apart from a zero or false one.
    /// </summary>
    internal class GetLabSectionSearchIdentity
    {
        /// <summary>
        /// Creates an instance of the <see cref="GetLabSectionSearchIdentity" /> class.
        /// </summary>
        public GetLabSectionSearchIdentity(Nullable<System.Boolean> active, Nullable<System.Int32> departmentID, string departmentName, string labSectionName, Nullable<System.Int32> locationID, Nullable<System.Int32> defaultPrinterID, string labSectionCode, Nullable<System.Int32> currentPage, Nullable<System.Int32> pageSize, string sortBy)
        {
            // Assignments go by name, not by constructor order, so the order here need not match
            // the parameter order.
            this.Active = active;
            this.LocationID = locationID;
            this.DepartmentID = departmentID;
            this.DepartmentName = departmentName;
            this.LabSectionName = labSectionName;
            this.DefaultPrinterID = defaultPrinterID;
            this.LabSectionCode = labSectionCode;
            this.CurrentPage = currentPage;
            this.PageSize = pageSize;
            this.SortBy = sortBy;
        }

        /// <summary>
        /// Gets or sets the <see cref="GetLabSectionSearchIdentity.Active"/> property value.
        /// </summary>
        public System.Nullable<System.Boolean> Active { get; set; }

        /// <summary>
        /// Gets or sets the <see cref="GetLabSectionSearchIdentity.LocationID"/> property value.
        /// </summary>
        public System.Nullable<System.Int32> LocationID { get; set; }

        /// <summary>
        /// Gets or sets the <see cref="GetLabSectionSearchIdentity.DepartmentID"/> property value.
        /// </summary>
        public System.Nullable<System.Int32> DepartmentID { get; set; }

        /// <summary>
        /// Gets or sets the <see cref="GetLabSectionSearchIdentity.DefaultPrinterID"/> property value.
        /// </summary>
        public System.Nullable<System.Int32> DefaultPrinterID { get; set; }
        /// <summary>
        /// Gets or sets the <see cref="GetLabSectionSearchIdentity.LabSectionName"/> property value.
        /// </summary>
        public System.String LabSectionName { get; set; }

        /// <summary>
        /// Gets or sets the <see cref="GetLabSectionSearchIdentity.DepartmentName"/> property value.
        /// </summary>
        public System.String DepartmentName { get; set; }

        /// <summary>
        /// Gets or sets the <see cref="GetLabSectionSearchIdentity.CurrentPage"/> property value.
        /// </summary>
        public System.Nullable<System.Int32> CurrentPage { get; set; }

        /// <summary>
        /// Gets or sets the <see cref="GetLabSectionSearchIdentity.PageSize"/> property value.
        /// </summary>
        public System.Nullable<System.Int32> PageSize { get; set; }

        /// <summary>
        /// Gets or sets the <see cref="GetLabSectionSearchIdentity.SortBy"/> property value.
        /// </summary>
        public System.String SortBy { get; set; }

        /// <summary>
        /// The only property with no documentation comment; it holds the lab section code filter.
        /// </summary>
        public System.String LabSectionCode { get; set; }
    }
}
