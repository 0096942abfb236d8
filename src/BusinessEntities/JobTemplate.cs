/*
 * Holds a reusable job template as plain auto-properties: layout settings such as cycle size,
 * blanks, duplicates, standards and splits, plus client, workflow, work type and acceptance
 * fields. JobTemplateElement, JobTemplateStandard and other template rows carry a JobTemplateID of
 * the same int type.
 */
using System;
using System.Collections.Generic;

namespace BraveNor.LIMS.DAL.BusinessEntities
{
    public class JobTemplate
    {
        public int JobTemplateID { get; set; }
        /// <summary>
        /// Every bool setting in this class is bool?, so each one has a null state distinct from
        /// false.
        /// </summary>
        public bool? Active { get; set; }
        public bool? AddRepeatLastSample { get; set; }
        public bool? AddStandardAtEnd { get; set; }
        public bool? BlankAtZero { get; set; }
        public int? ClientID { get; set; }
        public string CreatedBy { get; set; }
        public DateTime? CreatedOn { get; set; }
        public int? CycleSize { get; set; }
        public int? ExtraBlank { get; set; }
        public int? FixedDupsAt { get; set; }
        public int? FixedStandard { get; set; }
        public int? Flags { get; set; }
        public int? WorkFlowID { get; set; }
        public long? JobID { get; set; }
        public bool? LabDefault { get; set; }
        /// <summary>
        /// This is bool? here, while both sample configuration classes use a decimal?
        /// IncrementBetween.
        /// </summary>
        public bool? IncrementBetween { get; set; }
        public string JobTemplateDescription { get; set; }
        public string JobTemplateName { get; set; }
        public string LastUpdatedBy { get; set; }
        public DateTime? LastUpdatedOn { get; set; }
        public int LocationID { get; set; }
        public bool? NumberInRanges { get; set; }
        public int? RandomDupsAt { get; set; }
        public int? RandomSplits { get; set; }
        public int? RandomStandardCycle { get; set; }
        public int? WorkTypeID { get; set; }
        public string AcceptedBy { get; set; }
        public DateTime? AcceptedOn { get; set; }
        public int RCount { get; set; }
    }
}
