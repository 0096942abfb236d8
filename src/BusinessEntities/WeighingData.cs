/*
 * Carries one weighing record as a plain property bag with no behaviour of its own, keyed by a
 * long WeighingDataID and tied to an instrument, a job and a location by required IDs.
 */
using System;
using System.Collections.Generic;

namespace BraveNor.LIMS.DAL.BusinessEntities
{
    public class WeighingData
    {
        public long WeighingDataID { get; set; }
        public string CreatedBy { get; set; }
        public DateTime? CreatedOn { get; set; }
        /// <summary>
        /// Duration, like the dates, flags and counts around it, is nullable here, while
        /// WeighingDataAndDetail holds the same fields as non-nullable values.
        /// </summary>
        public int? Duration { get; set; }
        public DateTime? EndDate { get; set; }
        public int? Flags { get; set; }
        public int InstrumentID { get; set; }
        public long JobID { get; set; }
        public string LastUpdatedBy { get; set; }
        public DateTime? LastUpdatedOn { get; set; }
        public int LocationID { get; set; }
        public int? NoOfElements { get; set; }
        public int? NoOfSamples { get; set; }
        public int? PageNo { get; set; }
        public DateTime? StartDate { get; set; }
        public string UserName { get; set; }
        public string WorkStationName { get; set; }
        public int RCount { get; set; }
    }
}
