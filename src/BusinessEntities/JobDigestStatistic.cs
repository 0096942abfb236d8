/*
 * Holds one JobDigestStatistic row of IN and NOTIN counts per job, digest and analysis code, all
 * as non-nullable values with no logic.
 */
using System;
using System.Collections.Generic;

namespace BraveNor.LIMS.DAL.BusinessEntities
{
    public class JobDigestStatistic
    {
        public long JobID { get; set; }
        public string DigestCode { get; set; }
        public string AnalysisCode { get; set; }
        /// <summary>
        /// The counts come in IN/NOTIN pairs; the class keeps no total, so a caller adds each pair
        /// itself, for example 8 + 2 = 10 results.
        /// </summary>
        public int ResultsIN { get; set; }
        public int ResultsNOTIN { get; set; }
        public int WeightsIN { get; set; }
        public int WeightsNOTIN { get; set; }
        public int CheckResultsIN { get; set; }
        public int CheckResultsNOTIN { get; set; }
        public int CheckWeightsIN { get; set; }
        public int CheckWeightsNOTIN { get; set; }
        /// <summary>
        /// UpdatedOn is not nullable, so an unset value reads as DateTime.MinValue.
        /// </summary>
        public DateTime UpdatedOn { get; set; }
        public int Determin { get; set; }
        public int Stage { get; set; }
    }
}
