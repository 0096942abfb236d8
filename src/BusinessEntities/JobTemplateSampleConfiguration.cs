/*
 * Holds the sample-numbering settings for a template, tied to it by JobTemplateID. It shares most
 * of its numbering fields with JobSampleConfiguration, which is tied to a job by JobID instead.
 */
using System;
using System.Collections.Generic;

namespace BraveNor.LIMS.DAL.BusinessEntities
{
    public class JobTemplateSampleConfiguration
    {
        public int JobTemplateSampleConfigurationID { get; set; }
        public string CreatedBy { get; set; }
        public DateTime? CreatedOn { get; set; }
        public int? FirstSampleNumber { get; set; }
        public int? Flags { get; set; }
        /// <summary>
        /// Both increments are decimal?, as in JobSampleConfiguration, so values can be copied
        /// across directly.
        /// </summary>
        public decimal? IncrementBetween { get; set; }
        public decimal? IncrementWithin { get; set; }
        public int JobTemplateID { get; set; }
        public int? LastSampleNumber { get; set; }
        public string LastUpdatedBy { get; set; }
        public DateTime? LastUpdatedOn { get; set; }
        public int LocationID { get; set; }
        public int? NoofDigits { get; set; }
        public bool? NumberInRanges { get; set; }
        public string Prefix { get; set; }
        public string SampleNumber { get; set; }
        public string Suffix { get; set; }
        public int RCount { get; set; }
    }
}
