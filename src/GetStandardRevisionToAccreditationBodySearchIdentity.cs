/*
 * Carries the filter, paging and sort values for the StandardRevisionToAccreditationBody search as
 * one object, which GetStandardRevisionToAccreditationBodySearchSelectionFactory reads into
 * stored-procedure parameters. Every numeric field is nullable, and the constructor copies its ten
 * arguments into the properties one for one.
 */
using System;

namespace BraveNor.LIMS.DAL.DataAccess
{
    internal class GetStandardRevisionToAccreditationBodySearchIdentity
    {
        /// <summary>
        /// No validation happens here: nulls, zero or negative page values are stored exactly as
        /// given and passed on.
        /// </summary>
        public GetStandardRevisionToAccreditationBodySearchIdentity(Int32? standardRevisionToAccreditationBodyID, Int32? schemeToStandardRevisionID, Int32? accreditationBodyID, Int16? divisionID, Int32? locationID, Decimal? minReportThreshold, Int32? flags, Int32? currentPage, Int32? pageSize, String sortBy)
        {
            this.StandardRevisionToAccreditationBodyID = standardRevisionToAccreditationBodyID;
            this.SchemeToStandardRevisionID = schemeToStandardRevisionID;
            this.AccreditationBodyID = accreditationBodyID;
            this.DivisionID = divisionID;
            this.LocationID = locationID;
            this.MinReportThreshold = minReportThreshold;
            this.Flags = flags;
            // CurrentPage and PageSize are forwarded unchanged; turning them into a row range is
            // left to the stored procedure.
            this.CurrentPage = currentPage;
            this.PageSize = pageSize;
            this.SortBy = sortBy;
        }
        public Int32? StandardRevisionToAccreditationBodyID { get; set; }
        public Int32? SchemeToStandardRevisionID { get; set; }
        public Int32? AccreditationBodyID { get; set; }
        public Int16? DivisionID { get; set; }
        public Int32? LocationID { get; set; }
        public Decimal? MinReportThreshold { get; set; }
        public Int32? Flags { get; set; }
        public Int32? CurrentPage { get; set; }
        public Int32? PageSize { get; set; }
        /// <summary>
        /// SortBy is a plain string sent as a parameter value; null is accepted.
        /// </summary>
        public String SortBy { get; set; }
    }
}
