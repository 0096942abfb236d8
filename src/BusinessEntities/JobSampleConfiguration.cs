/*
 * Holds the sample-numbering settings for one job, linked by the long JobID, as plain
 * auto-properties with no logic. Most settings are nullable, so code reading them has to treat
 * null as not set rather than as zero.
 */
using System;
using System.Collections.Generic;

namespace BraveNor.LIMS.DAL.BusinessEntities
{
    public class JobSampleConfiguration
    {
        public int JobSampleConfigurationID { get; set; }
        public string CreatedBy { get; set; }
        public DateTime? CreatedOn { get; set; }
        public int? CycleSize { get; set; }
        public int? ExtraBlankAt { get; set; }
        public int? FirstSampleNumber { get; set; }
        public int? FixedDuplicateAt { get; set; }
        public int? FixedStandardAt { get; set; }
        /// <summary>
        /// This is decimal? here, while JobTemplate has a bool? IncrementBetween, so values cannot
        /// be copied between the two without conversion.
        /// </summary>
        public decimal? IncrementBetween { get; set; }
        public long JobID { get; set; }
        public int? LastSampleNumber { get; set; }
        public string LastUpdatedBy { get; set; }
        public DateTime? LastUpdatedOn { get; set; }
        public bool? NumberInRanges { get; set; }
        public string Prefix { get; set; }
        public int? RandomDuplicatePerCycle { get; set; }
        public int? RandomSplitPerCycle { get; set; }
        public int? RandomStandardPerCycle { get; set; }
        public string Suffix { get; set; }
        public string SampleNumber { get; set; }
        public decimal? IncrementWithin { get; set; }
        public int? DecimalPlaces { get; set; }
        public int? NoofDigits { get; set; }
        public int? Flags { get; set; }
        public int? JobSampleSequence { get; set; }
    }
}
