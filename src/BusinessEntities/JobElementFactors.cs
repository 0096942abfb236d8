/*
 * Holds one JobElementFactors row for an element symbol on a long JobID: three factors, an applied
 * factor and correction settings as plain nullable values.
 */
using System;
using System.Collections.Generic;

namespace BraveNor.LIMS.DAL.BusinessEntities
{
    public class JobElementFactors
    {
        public int JobElementFactorsID { get; set; }
        /// <summary>
        /// No formula links AppliedFactor to FactorA, FactorB and FactorC here; each value is kept
        /// only as set.
        /// </summary>
        public decimal? AppliedFactor { get; set; }
        public decimal? FactorA { get; set; }
        public decimal? FactorB { get; set; }
        public decimal? FactorC { get; set; }
        public string CreatedBy { get; set; }
        public DateTime? CreatedOn { get; set; }
        public string ElementSymbol { get; set; }
        public int? Flags { get; set; }
        public long JobID { get; set; }
        public string LastUpdatedBy { get; set; }
        public DateTime? LastUpdatedOn { get; set; }
        public string Type { get; set; }
        /// <summary>
        /// ApplyCorrection is bool?, so null, false and true are three separate states.
        /// </summary>
        public bool? ApplyCorrection { get; set; }
        public string InterElementSource { get; set; }
    }
}
