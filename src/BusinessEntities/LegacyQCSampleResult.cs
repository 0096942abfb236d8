/*
 * Holds one result row as plain properties. LegacyQCSampleID is a non-nullable long, so a result
 * always carries a sample ID, which is 0 when unset.
 */
using System;
using System.Collections.Generic;

namespace BraveNor.LIMS.DAL.BusinessEntities
{
    public class LegacyQCSampleResult
    {
        public long LegacyQCSampleResultID { get; set; }
        public string CreatedBy { get; set; }
        public DateTime? CreatedOn { get; set; }
        public string ElementSymbol { get; set; }
        public int? Flags { get; set; }
        /// <summary>
        /// FormatedEntry is stored as text, with no numeric type attached.
        /// </summary>
        public string FormatedEntry { get; set; }
        public long LegacyQCSampleID { get; set; }
        public string UnitName { get; set; }
        public int RCount { get; set; }
    }
}
