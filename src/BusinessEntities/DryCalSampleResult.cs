/*
 * Holds one sample result row. It pairs the sam-prefixed sample fields with processing fields:
 * Status, ErrorMessage, ServerName and a nullable ResultID. ExternalSystemID and samID are
 * non-nullable ints and read 0 when unset, and nearly every other value may be null.
 */
using System;
using System.Collections.Generic;

namespace BraveNor.LIMS.DAL.BusinessEntities
{
    public class DryCalSampleResult
    {
        public long DryCalSampleResultID { get; set; }
        public int ExternalSystemID { get; set; }
        public int samID { get; set; }
        public string SamSample { get; set; }
        /// <summary>
        /// samDate and samTIME are strings, not DateTime, so the class neither parses them nor
        /// checks them. Combining them into a timestamp is left to the code that reads them.
        /// </summary>
        public string samDate { get; set; }
        public string samTIME { get; set; }
        /// <summary>
        /// samWEIGHT, samSPIKE, samCV and samSPIKECV are nullable decimals, so a missing reading
        /// stays null rather than 0.
        /// </summary>
        public decimal? samWEIGHT { get; set; }
        public decimal? samSPIKE { get; set; }
        public decimal? samCV { get; set; }
        public decimal? samSPIKECV { get; set; }
        public string samStatus { get; set; }
        public string samType { get; set; }
        /// <summary>
        /// samCAL, samBOMB and samFactor are nullable ints and are not range-checked.
        /// </summary>
        public int? samCAL { get; set; }
        public int? samBOMB { get; set; }
        public int? samFactor { get; set; }
        public bool? IGN { get; set; }
        public bool? UsedCal { get; set; }
        public string ServerName { get; set; }
        public int? InstrumentID { get; set; }
        public int? Status { get; set; }
        public string ErrorMessage { get; set; }
        /// <summary>
        /// Null here means no result record is linked.
        /// </summary>
        public long? ResultID { get; set; }
        public int? Flags { get; set; }
        public int? LocationID { get; set; }
        public string CreatedBy { get; set; }
        public DateTime? CreatedOn { get; set; }
        public string LastUpdatedBy { get; set; }
        public DateTime? LastUpdatedOn { get; set; }
        public int RCount { get; set; }
        /// <summary>
        /// ElementSymbol and InstrumentName are plain strings kept beside the int? InstrumentID.
        /// The class does not keep the name and the ID in step.
        /// </summary>
        public string ElementSymbol { get; set; }
        public string InstrumentName { get; set; }
    }
}
