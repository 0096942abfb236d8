/*
 * Holds extra detail for one sample keyed by SampleID, as plain properties with no logic. Flags
 * here is a nullable long rather than an int.
 */
using System;
using System.Collections.Generic;

namespace BraveNor.LIMS.DAL.BusinessEntities
{
    public class SampleMMT
    {
        public long SampleID { get; set; }
        public string MoistureContent { get; set; }
        public string PackageStatus { get; set; }
        /// <summary>
        /// Weight is text paired with a nullable WeightUnitID, so numeric use requires parsing.
        /// </summary>
        public string Weight { get; set; }
        public int? WeightUnitID { get; set; }
        public long? Flags { get; set; }
        public DateTime? CreatedOn { get; set; }
        public string CreatedBy { get; set; }
        public DateTime? LastUpdatedOn { get; set; }
        public string LastUpdatedBy { get; set; }
        public string SampleComment { get; set; }
        public string PackageComment { get; set; }
        public string Accreditation { get; set; }
        public int RCount { get; set; }
        public string ActionRequired { get; set; }
    }
}
