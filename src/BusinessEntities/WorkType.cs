/*
 * Names and describes one work type with flags and audit fields; its DivisionID is short?, limited
 * to -32768 through 32767, and may be missing.
 */
using System;
using System.Collections.Generic;

namespace BraveNor.LIMS.DAL.BusinessEntities
{
    public class WorkType
    {
        public int WorkTypeID { get; set; }
        public string WorkTypeName { get; set; }
        public string WorkTypeDescription { get; set; }
        public int? Flags { get; set; }
        public DateTime? CreatedOn { get; set; }
        public string CreatedBy { get; set; }
        public DateTime? LastUpdatedOn { get; set; }
        public string LastUpdatedBy { get; set; }
        public short? DivisionID { get; set; }
        public int RCount { get; set; }
    }
}
