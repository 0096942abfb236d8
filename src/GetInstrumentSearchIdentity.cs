/*
 * Carries the criteria of an instrument search as one object, and every filter is optional: a null
 * value type or a null string means no value was given. The constructor only copies each argument
 * into the property of the same name and does no validation, defaulting or trimming. Paging and
 * sorting travel with the filters in CurrentPage, PageSize and SortBy.
 */
using System;
using System.Data.Common;
using Microsoft.Practices.EnterpriseLibrary.Data;
using BraveNor.LIMS.DAL.DataAccess.Generic;

namespace BraveNor.LIMS.DAL.DataAccess
{
    internal class GetInstrumentSearchIdentity
    {
        /// <summary>
        /// Arguments are positional and many share a type, so swapped booleans or strings still
        /// compile; isServiceContract comes before labSectionID in this list but is assigned near
        /// the end, and callers must follow this parameter order, not the property order.
        /// </summary>
        public GetInstrumentSearchIdentity(int? locationID, string physicalLocation, string serialNO, bool? active, int? flags, string instrumentName, int? instrumentTypeID, string instrumentDescription, bool? isTMAssignable, bool? isDecommissioned, bool? isOutOfService, bool? isScheduleEnabled, bool? isServiceContract, int? labSectionID, string categoryName, string manufacturer, string model, string digestCode, int? currentPage, int? pageSize, string sortBy, string multipleLocationIds,int? instrumentTypeFlags)
        {
            this.LocationID = locationID;
            this.PhysicalLocation = physicalLocation;
            this.SerialNO = serialNO;
            this.Active = active;
            this.Flags = flags;
            this.InstrumentName = instrumentName;
            this.InstrumentTypeID = instrumentTypeID;
            this.InstrumentDescription = instrumentDescription;
            this.IsTMAssignable = isTMAssignable;
            this.IsDecommissioned = isDecommissioned;
            this.IsOutOfService = isOutOfService;
            this.IsScheduleEnabled = isScheduleEnabled;
            this.LabSectionID = labSectionID;
            this.CategoryName = categoryName;
            this.Manufacturer = manufacturer;
            this.Model = model;
            this.DigestCode = digestCode;
            this.CurrentPage = currentPage;
            this.PageSize = pageSize;
            this.SortBy = sortBy;
            this.IsServiceContract = isServiceContract;
            // MultipleLocationIds is held as one string beside the single LocationID, and this
            // class neither parses nor checks it.
            this.MultipleLocationIds = multipleLocationIds;
            this.InstrumentTypeFlags = instrumentTypeFlags;
        }
        public int? LocationID { get; set; }
        public string PhysicalLocation { get; set; }
        public string SerialNO { get; set; }
        public bool? Active { get; set; }
        public int? Flags { get; set; }
        public string InstrumentName { get; set; }
        public int? InstrumentTypeID { get; set; }
        public string InstrumentDescription { get; set; }
        public bool? IsTMAssignable { get; set; }
        public bool? IsDecommissioned { get; set; }
        public bool? IsOutOfService { get; set; }
        public bool? IsScheduleEnabled { get; set; }
        public bool? IsServiceContract { get; set; }
        public int? LabSectionID { get; set; }
        public string MultipleLocationIds { get; set; }        
        public string CategoryName { get; set; }
        public string Manufacturer { get; set; }
        public string Model { get; set; }
        public string DigestCode { get; set; }
        /// <summary>
        /// No range is enforced, so zero or negative page values are stored as given.
        /// </summary>
        public int? CurrentPage { get; set; }
        public int? PageSize { get; set; }
        public string SortBy { get; set; }
        public int? InstrumentTypeFlags { get; set; }
    }
}
