/*
 * Holds one analysis entry of a batch template as plain settable properties with no behaviour.
 */
using System;
using System.Collections.Generic;

namespace BraveNor.LIMS.DAL.BusinessEntities
{
    public class BatchTemplateAnalysis
    {
        public long BatchTemplateAnalysisID { get; set; }
        /// <summary>
        /// BatchID matches Batch's long key, and SchemeID is a non-nullable int. Both read 0 until
        /// set.
        /// </summary>
        public long BatchID { get; set; }
        public int SchemeID { get; set; }
        public int? StandardID { get; set; }
        public int? Position { get; set; }
        public bool? StandardAtBeginning { get; set; }
        public bool? StandardAtEnd { get; set; }
        public int? Flag { get; set; }
        public string LastModifiedBy { get; set; }
        public DateTime? LastModifiedOn { get; set; }
        public bool? Active { get; set; }
        public int? CycleSize { get; set; }
        public int? StandardsPerCycle { get; set; }
        public string Name { get; set; }
        public string BelongsTo { get; set; }
        public string RecordID { get; set; }
        /// <summary>
        /// ParentID has the same long type as BatchTemplateAnalysisID, so entries can point to
        /// another entry. Nothing here prevents cycles.
        /// </summary>
        public long? ParentID { get; set; }
        /// <summary>
        /// PostionType is spelled as it stands, so name-based mapping must use that spelling.
        /// </summary>
        public string PostionType { get; set; }
        public short? Sequence { get; set; }
        /// <summary>
        /// StartIndex and EndIndex are nullable shorts. Nothing here checks that start is at most
        /// end.
        /// </summary>
        public short? StartIndex { get; set; }
        public short? EndIndex { get; set; }
        public int RCount { get; set; }
    }
}
