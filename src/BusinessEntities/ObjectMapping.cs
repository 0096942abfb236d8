/*
 * Pairs a parent record and a child record, each given by a BelongsTo string and a long record ID,
 * with nullable Active and Flags.
 */
using System;
using System.Collections.Generic;

namespace BraveNor.LIMS.DAL.BusinessEntities
{
    public class ObjectMapping
    {
        public int ObjectMappingID { get; set; }
        public string ParentBelongsTo { get; set; }
        public long ParentRecordID { get; set; }
        public string ChildBelongsTo { get; set; }
        public long ChildRecordID { get; set; }
        public bool? Active { get; set; }
        public int? Flags { get; set; }
        public DateTime? LastUpdatedOn { get; set; }
        public int RCount { get; set; }
    }
}
