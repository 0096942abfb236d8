/*
 * Holds a sampling station row as plain properties with no validation. LoadPortID is nullable, so
 * a station can exist without a load port, and DivisionID is a nullable short.
 */
using System;
using System.Collections.Generic;

namespace BraveNor.LIMS.DAL.BusinessEntities
{
    public class SamplingStation
    {
        public int SamplingStationID { get; set; }
        public int? LoadPortID { get; set; }
        public string SamplingStationName { get; set; }
        public string SamplingStationDescription { get; set; }
        public bool? Active { get; set; }
        public int? Flags { get; set; }
        public DateTime? CreatedOn { get; set; }
        public string CreatedBy { get; set; }
        public DateTime? LastUpdatedOn { get; set; }
        public string LastUpdatedBy { get; set; }
        public short? DivisionID { get; set; }
        public int RCount { get; set; }
    }
}
