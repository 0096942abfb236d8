/*
 * Attaches a caveat to the record given by BelongsTo and RecordID. It keeps CaveatID, CaveatCode,
 * CaveatText and optional JSONData alongside location, division and job fields.
 */
using System;
using System.Collections.Generic;

namespace BraveNor.LIMS.DAL.BusinessEntities
{
    public class ObjectToCaveat
    {
        public int ObjectToCaveatID { get; set; }
        public short? DivisionID { get; set; }
        public int? LocationID { get; set; }
        public long? JobID { get; set; }
        public int CaveatID { get; set; }
        public string BelongsTo { get; set; }
        public string RecordID { get; set; }
        public string CaveatText { get; set; }
        public int? Flags { get; set; }
        public short? SequenceNo { get; set; }
        public DateTime? CreatedOn { get; set; }
        public string CreatedBy { get; set; }
        public DateTime? LastUpdatedOn { get; set; }
        public string LastUpdatedBy { get; set; }
        /// <summary>
        /// Active is a non-nullable bool here, so an unset instance reads false.
        /// </summary>
        public bool Active { get; set; }
        /// <summary>
        /// JSONData is held as raw text and is not parsed or validated here.
        /// </summary>
        public string JSONData { get; set; }
        public int RCount { get; set; }
        public string ActionRequired { get; set; }
        public string CaveatCode { get; set; }
    }
}
