/*
 * Gathers per-job counts into one object: sample totals broken down by kind, element totals,
 * determination counts and an invoice amount.
 */
using System;
using System.Collections.Generic;

namespace BraveNor.LIMS.DAL.BusinessEntities
{
    public class Summary
    {
        /// <summary>
        /// Named JobId, not JobID as on the other entities, which matters for any code that maps
        /// fields by exact name.
        /// </summary>
        public long JobId { get; set; }
        public DateTime DateReceived { get; set; }
        public DateTime DateFinished { get; set; }
        public bool SubJob { get; set; }
        public bool PreBooked { get; set; }
        public int TotalSample { get; set; }
        public int TotalPrepWeights { get; set; }
        /// <summary>
        /// A string among int tallies, so its content isn't summed like the counts beside it;
        /// DigestDetCount is likewise a string.
        /// </summary>
        public string SampleBreakUp { get; set; }
        public int StandardSample { get; set; }
        public int RepeatSample { get; set; }
        public int SplitSample { get; set; }
        public int BlankSample { get; set; }
        public int CheckSample { get; set; }
        public int CheckSTDSample { get; set; }
        public int MissingSample { get; set; }
        public int DamPrepSample { get; set; }
        public int DamTranSample { get; set; }
        public int CavitySample { get; set; }
        public int TotalElements { get; set; }
        public int ReportableElements { get; set; }
        public int Determinations { get; set; }
        public int DeterminationsNR { get; set; }
        public int DeterminationsIS { get; set; }
        public int DeterminationsTF { get; set; }
        public string DigestDetCount { get; set; }
        /// <summary>
        /// A decimal, so the amount keeps exact base-10 values; being non-nullable, it reads 0 when
        /// unset.
        /// </summary>
        public decimal Invoice { get; set; }
        public int JobTypeID { get; set; }
    }
}
