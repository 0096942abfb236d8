/*
 * Holds one JobMaster record keyed by a long JobMasterID, with name, work type, division and
 * location, as plain auto-properties.
 */
using System;
using System.Collections.Generic;

namespace BraveNor.LIMS.DAL.BusinessEntities
{
    public class JobMaster
    {
        public long JobMasterID { get; set; }
        public string JobName { get; set; }
        /// <summary>
        /// WorktypeID, DivisionID and LocationID are int?, so null means not set; DivisionID is
        /// int? here but short in Item and JobFood.
        /// </summary>
        public int? WorktypeID { get; set; }
        public int? DivisionID { get; set; }
        public int? LocationID { get; set; }
        public int? Flags { get; set; }
        public string CreatedBy { get; set; }
        public DateTime? CreatedOn { get; set; }
        public string LastUpdatedBy { get; set; }
        public DateTime? LastUpdatedOn { get; set; }
        public int RCount { get; set; }
    }
}
