/*
 * Links one job, by its long JobID, to one standard by StandardID, with a digest code and audit
 * fields, as plain auto-properties.
 */
using System;
using System.Collections.Generic;

namespace BraveNor.LIMS.DAL.BusinessEntities
{
    public class JobStandard
    {
        public int JobStandardID { get; set; }
        public string CreatedBy { get; set; }
        public DateTime? CreatedOn { get; set; }
        public string DigestCode { get; set; }
        public long JobID { get; set; }
        public string LastUpdatedBy { get; set; }
        public DateTime? LastUpdatedOn { get; set; }
        public int StandardID { get; set; }
    }
}
