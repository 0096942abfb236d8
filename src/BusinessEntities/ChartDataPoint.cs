/*
 * Holds one plotted point as get/set properties only. Every link and measurement is nullable,
 * including its own ChartDataPointID, so a point can be built before any key is assigned. Most
 * numeric values come in pairs, a decimal? for the number and a string for its formatted text, and
 * the class does not keep the two in step.
 */
using System;
using System.Collections.Generic;

namespace BraveNor.LIMS.DAL.BusinessEntities
{
    public class ChartDataPoint
    {
        public long? ChartDataPointID { get; set; }
        public long? ChartDataID { get; set; }
        public long? ChartSetID { get; set; }
        public string Description { get; set; }
        public int? Sequence { get; set; }
        /// <summary>
        /// Value and FormatedValue are set independently; changing one leaves the other as it was,
        /// so code that updates a number must also update its text.
        /// </summary>
        public decimal? Value { get; set; }
        public string FormatedValue { get; set; }
        public decimal? TransformedValue { get; set; }
        public string FormatedTransformedValue { get; set; }
        public decimal? PreTreatedValue { get; set; }
        public string FormatedPreTreatedValue { get; set; }
        public decimal? DeltaValue { get; set; }
        public string FormattedDeltaValue { get; set; }
        public decimal? PreTreatedDeltaValue { get; set; }
        public string FormattedPreTreatedDeltaValue { get; set; }
        public decimal? ZscoreValue { get; set; }
        public decimal? EWMAValue { get; set; }
        public string FormatedEWMAValue { get; set; }
        public int? ZoneTypeID { get; set; }
        public long? ResultID { get; set; }
        public long? SampleID { get; set; }
        public DateTime? TestedDateTime { get; set; }
        public string TestedBy { get; set; }
        public long? ParentRecordID { get; set; }
        public bool? IsOutlier { get; set; }
        public string AcceptanceReferenceValue { get; set; }
        public int? LIMSVersion { get; set; }
        public int? DataPointType { get; set; }
        public int? ChartStatusID { get; set; }
        public int? StandardID { get; set; }
        public bool? Active { get; set; }
        public int? Flags { get; set; }
        public DateTime? CreatedOn { get; set; }
        public string CreatedBy { get; set; }
        public DateTime? LastUpdatedOn { get; set; }
        public string LastUpdatedBy { get; set; }
        public string RuleViolation { get; set; }
        /// <summary>
        /// ViolationFlags is a nullable long next to the int? Flags, so it holds 64 bits rather
        /// than 32.
        /// </summary>
        public long? ViolationFlags { get; set; }
        public int RCount { get; set; }
        public string ActionRequired { get; set; }
    }
}
