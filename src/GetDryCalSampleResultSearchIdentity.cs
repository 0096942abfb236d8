/*
 * Carries the nineteen search criteria for the DryCalSampleResult search to
 * GetDryCalSampleResultSearchSelectionFactory, which reads each property into one stored-procedure
 * parameter. The constructor copies its arguments into auto-properties one to one with no checks,
 * so null and empty values are kept as given.
 */
using System;

namespace BraveNor.LIMS.DAL.DataAccess
{
    /// <summary>
    /// Identity class representing the information required to retrieve
    /// a particular DryCalSampleResult.
    /// </summary>
    internal class GetDryCalSampleResultSearchIdentity 
    {
        /// <summary>
        /// Arguments are positional and several share a type, so swapping for example samStatus and
        /// samType, or samDateFrom and samDateTo, compiles but fills the wrong property.
        /// </summary>
        public GetDryCalSampleResultSearchIdentity (
            Nullable<Int64> dryCalSampleResultID,
            Nullable<Int32> externalSystemID,
            string samSample,
            string samStatus,
            string samType,
            Nullable<Int32> samCAL,
            string serverName,
            Nullable<Int32> instrumentID,
            Nullable<Int32> status,
            Nullable<Int32> locationID,
            string createdBy,
            Nullable<DateTime> createdOn,
            string lastUpdatedBy,
            Nullable<DateTime> lastUpdatedOn,
            Nullable<Int32> currentPage,
            Nullable<Int32> pageSize,
            string sortBy,
            string samDateFrom,
            string samDateTo
            )
        {
            this.DryCalSampleResultID = dryCalSampleResultID;
            this.ExternalSystemID = externalSystemID;
            this.SamSample = samSample;
            this.samStatus = samStatus;
            this.samType = samType;
            this.samCAL = samCAL;
            this.ServerName = serverName;
            this.InstrumentID = instrumentID;
            this.Status = status;
            this.LocationID = locationID;
            this.CreatedBy = createdBy;
            this.CreatedOn = createdOn;
            this.LastUpdatedBy = lastUpdatedBy;
            this.LastUpdatedOn = lastUpdatedOn;
            this.CurrentPage = currentPage;
            this.PageSize = pageSize;
            this.SortBy = sortBy;
            this.SamDateFrom = samDateFrom;
            this.SamDateTo = samDateTo;
        }

        public Nullable<Int64> DryCalSampleResultID { get; set; }
        public Nullable<Int32> ExternalSystemID { get; set; }
        public string SamSample { get; set; }
        /// <summary>
        /// The lower-case names samStatus, samType and samCAL are kept as they stand because the
        /// selection factory and its name mapper refer to them exactly.
        /// </summary>
        public string samStatus { get; set; }
        public string samType { get; set; }
        public Nullable<Int32> samCAL { get; set; }
        public string ServerName { get; set; }
        public Nullable<Int32> InstrumentID { get; set; }
        public Nullable<Int32> Status { get; set; }
        public Nullable<Int32> LocationID { get; set; }
        public string CreatedBy { get; set; }
        public Nullable<DateTime> CreatedOn { get; set; }
        public string LastUpdatedBy { get; set; }
        public Nullable<DateTime> LastUpdatedOn { get; set; }
        public Nullable<Int32> CurrentPage { get; set; }
        public Nullable<Int32> PageSize { get; set; }
        public string SortBy { get; set; }
        /// <summary>
        /// The date range bounds are plain strings and are passed on unparsed, unlike CreatedOn and
        /// LastUpdatedOn.
        /// </summary>
        public string SamDateFrom { get; set; }
        public string SamDateTo { get; set; }
    }
}
