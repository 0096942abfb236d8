/*
 * Holds one JobNormaliseSet link between a long JobID and an optional NormaliseSetID, as plain
 * auto-properties.
 */
using System;
using System.Collections.Generic;

namespace BraveNor.LIMS.DAL.BusinessEntities
{
    public class JobNormaliseSet
    {
        public int JobNormaliseSetID { get; set; }
        public string CreatedBy { get; set; }
        public DateTime? CreatedOn { get; set; }
        public long JobID { get; set; }
        /// <summary>
        /// Nullable, so a job can carry this record with no set chosen.
        /// </summary>
        public int? NormaliseSetID { get; set; }
        public int RCount { get; set; }
    }
}
