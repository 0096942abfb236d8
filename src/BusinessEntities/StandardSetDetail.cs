/*
 * Places one standard at a sequence position within a standard set; the three IDs and the sequence
 * are non-nullable ints, so they read 0 when unset.
 */
using System;
using System.Collections.Generic;

namespace BraveNor.LIMS.DAL.BusinessEntities
{
    public class StandardSetDetail
    {
        public int StandardSetDetailID { get; set; }
        public int StandardID { get; set; }
        public int StandardSetID { get; set; }
        public int StandardSequence { get; set; }
        public string BelongsTo { get; set; }
        public string RecordID { get; set; }
        public string StandardSetDetailName { get; set; }
        public string SetType { get; set; }
    }
}
