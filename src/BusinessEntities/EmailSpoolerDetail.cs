/*
 * Holds one record reference tied to an email record through the non-nullable long EmailSpoolerID.
 * BelongsTo and a string RecordID name the referenced record.
 */
using System;
using System.Collections.Generic;

namespace BraveNor.LIMS.DAL.BusinessEntities
{
    public class EmailSpoolerDetail
    {
        public long EmailSpoolerDetailID { get; set; }
        public long EmailSpoolerID { get; set; }
        public int LocationID { get; set; }
        public string BelongsTo { get; set; }
        public string RecordID { get; set; }
        public int? Flags { get; set; }
        /// <summary>
        /// This is a plain bool, so a new detail reads false until it is set.
        /// </summary>
        public bool Active { get; set; }
        public DateTime? CreatedOn { get; set; }
        public string CreatedBy { get; set; }
        public DateTime? LastUpdatedOn { get; set; }
        public string LastUpdatedBy { get; set; }
        public int RCount { get; set; }
        public string ActionRequired { get; set; }
    }
}
