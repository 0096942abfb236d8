/*
 * Holds summary figures for one trial under a HistoricalData record and job type: date span,
 * result and outlier counts, extremes, mean and standard deviation. All of these are stored rather
 * than computed.
 */
using System;
using System.Collections.Generic;

namespace BraveNor.LIMS.DAL.BusinessEntities
{
    public class HistoricalDataTrial
    {
        public long HistoricalDataTrialID { get; set; }
        public long HistoricalDataID { get; set; }
        public int JobTypeID { get; set; }
        /// <summary>
        /// A short, so the trial number cannot exceed 32767.
        /// </summary>
        public short NoOfTrial { get; set; }
        public DateTime? FirstResultDate { get; set; }
        public DateTime? LastResultDate { get; set; }
        public int? TotalResult { get; set; }
        /// <summary>
        /// Nullable, so a trial with no results can hold null for every figure; nothing here checks
        /// that MinResult is at most MaxResult.
        /// </summary>
        public decimal? MinResult { get; set; }
        public decimal? MaxResult { get; set; }
        public decimal? MinOutlier { get; set; }
        public decimal? MaxOutlier { get; set; }
        public int? TotalOutlier { get; set; }
        public decimal? STDDev { get; set; }
        public decimal? Mean { get; set; }
        public int? Flags { get; set; }
        public string CreatedBy { get; set; }
        public DateTime? CreatedOn { get; set; }
        public int RCount { get; set; }
        public string ActionRequired { get; set; }
    }
}
