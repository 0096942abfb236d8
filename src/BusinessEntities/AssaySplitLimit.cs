/*
 * Holds one assay split limit as plain settable properties with no behaviour. Only its key and
 * DivisionID are non-nullable, so every other numeric value can be absent.
 */
using System;
using System.Collections.Generic;

namespace BraveNor.LIMS.DAL.BusinessEntities
{
    public class AssaySplitLimit
    {
        public int AssaySplitLimitID { get; set; }
        /// <summary>
        /// DivisionID is a non-nullable short, so it reads 0 when unset and cannot exceed 32767.
        /// </summary>
        public short DivisionID { get; set; }
        public int? LocationID { get; set; }
        public string AssaySplitLimitDesc { get; set; }
        public string GroupName { get; set; }
        public string CalcType { get; set; }
        /// <summary>
        /// CalcType and Equation are kept as text only. Nothing in this class evaluates or
        /// validates them.
        /// </summary>
        public string Equation { get; set; }
        public decimal? Value1 { get; set; }
        public decimal? Value2 { get; set; }
        public int? UnitID { get; set; }
        public decimal? Value3 { get; set; }
        /// <summary>
        /// Value3 has its own unit key, separate from UnitID. Nothing here converts between units.
        /// </summary>
        public int? Value3UnitID { get; set; }
        public int? SchemeID { get; set; }
        public string ElementSymbol { get; set; }
        public int? MaterialID { get; set; }
        public int? GradeID { get; set; }
        public string MethodName { get; set; }
        /// <summary>
        /// SequenceNo is a nullable short. Nothing here enforces ordering or uniqueness.
        /// </summary>
        public short? SequenceNo { get; set; }
        public bool? Active { get; set; }
        public int? Flags { get; set; }
        public string CreatedBy { get; set; }
        public DateTime? CreatedOn { get; set; }
        public string LastUpdatedBy { get; set; }
        public DateTime? LastUpdatedOn { get; set; }
        public int RCount { get; set; }
        public string ActionRequired { get; set; }
    }
}
