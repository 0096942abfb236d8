/*
 * Plain settings object with no logic. Every numeric setting except the two IDs is a nullable int,
 * so an unset value reads as null rather than 0, while JobTypeID and LocationID default to 0.
 */
using System;
using System.Collections.Generic;

namespace BraveNor.LIMS.DAL.BusinessEntities
{
    public class SampleConfiguration
    {
        public int SampleConfigurationID { get; set; }
        public int? CycleSize { get; set; }
        public int? ExtraBlank { get; set; }
        public int? FixedDupsAt { get; set; }
        public int? FixedStandard { get; set; }
        public int? IncrementBetween { get; set; }
        public int JobTypeID { get; set; }
        public int LocationID { get; set; }
        public bool? NumberInRanges { get; set; }
        public int? RandomDups { get; set; }
        public int? RandomSplits { get; set; }
        public int? RandomStandardCycle { get; set; }
    }
}
