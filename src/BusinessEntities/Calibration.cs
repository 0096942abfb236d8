/*
 * Holds one calibration of an instrument as plain settable properties with no behaviour or checks.
 */
using System;
using System.Collections.Generic;

namespace BraveNor.LIMS.DAL.BusinessEntities
{
    public class Calibration
    {
        public int CalibrationID { get; set; }
        public int LocationID { get; set; }
        public int InstrumentID { get; set; }
        public DateTime? CalibrationDate { get; set; }
        /// <summary>
        /// The target and achieved values are nullable decimals. Nothing in this class compares
        /// them with CalibrationTolerance or sets Status from them.
        /// </summary>
        public decimal? TargetValue1 { get; set; }
        public decimal? TargetValue2 { get; set; }
        public decimal? AchivedValue1 { get; set; }
        public decimal? AchivedValue2 { get; set; }
        public bool? Status { get; set; }
        public int? Flags { get; set; }
        /// <summary>
        /// CalibrationCompletedByUser is a non-nullable bool and reads false until set, while
        /// Status is nullable.
        /// </summary>
        public bool CalibrationCompletedByUser { get; set; }
        public string CreatedBy { get; set; }
        public DateTime? CreatedOn { get; set; }
        public string LastUpdatedBy { get; set; }
        public DateTime? LastUpdatedOn { get; set; }
        public decimal? CalibrationTolerance { get; set; }
        public int RCount { get; set; }
    }
}
