/*
 * Records sizing progress for one sample within a job. SampleID and JobID are required longs and
 * SamplePrepSizingComplete is a plain bool, so an unset instance reads 0, 0 and false.
 */
using System;
using System.Collections.Generic;

namespace BraveNor.LIMS.DAL.BusinessEntities
{
    public class SamplePrepSize
    {
        public int SamplePrepSizeID { get; set; }
        public DateTime? CreatedOn { get; set; }
        public string LastUpdatedBy { get; set; }
        public DateTime? LastUpdatedOn { get; set; }
        public long SampleID { get; set; }
        public long JobID { get; set; }
        public int? SamplePrepPcComplete { get; set; }
        public bool SamplePrepSizingComplete { get; set; }
        public decimal? SamplePrepSizingPcReport { get; set; }
        public long? SamplePrepSizeSampleNo { get; set; }
        public DateTime? SamplePrepSizeDate { get; set; }
        public string CreatedBy { get; set; }
    }
}
