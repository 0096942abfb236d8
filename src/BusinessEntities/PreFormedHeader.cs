/*
 * Holds one PreFormedHeader record as plain properties with no logic tying them together. It has a
 * required ClientID and LocationID, many optional settings held as nullable values, and display
 * text such as AssetName and FleetName.
 */
using System;
using System.Collections.Generic;

namespace BraveNor.LIMS.DAL.BusinessEntities
{
    public class PreFormedHeader
    {
        public int PreFormedHeaderID { get; set; }
        public bool? Active { get; set; }
        public int ClientID { get; set; }
        public string CreatedBy { get; set; }
        public DateTime? CreatedOn { get; set; }
        /// <summary>
        /// The cycle settings CycleSize, ExtraBlankAt, FixedDuplicateAt, FixedStandardAt and the
        /// Random…PerCycle counts are nullable ints, so unset ones read null, and nothing here
        /// relates them to one another.
        /// </summary>
        public int? CycleSize { get; set; }
        public int? ExtraBlankAt { get; set; }
        public bool? BlankAtZero { get; set; }
        public bool? IsBlankFixed { get; set; }
        public int? FixedDuplicateAt { get; set; }
        public int? FixedStandardAt { get; set; }
        public int? IncrementBetween { get; set; }
        public string LastUpdatedBy { get; set; }
        public DateTime? LastUpdatedOn { get; set; }
        public int LocationID { get; set; }
        public bool? NumberInRanges { get; set; }
        public int? RandomDuplicatePerCycle { get; set; }
        public int? RandomSplitPerCycle { get; set; }
        public int? RandomStandardPerCycle { get; set; }
        public int? SchemeID { get; set; }
        public string PreFormedHeaderName { get; set; }
        public int? Flags { get; set; }
        /// <summary>
        /// WorkTypeID through AssetID are all nullable, so a header may leave any of them unset.
        /// DivisionID is a nullable short, matching the short type used for division in the other
        /// classes.
        /// </summary>
        public int? WorkTypeID { get; set; }
        public int? CoalTypeID { get; set; }
        public int? SiteID { get; set; }
        public short? DivisionID { get; set; }
        public int? ProductID { get; set; }
        public int? GradeID { get; set; }
        public int? ContractID { get; set; }
        public string Type { get; set; }
        public string PreformedHeaderDesc { get; set; }
        public string MethodName { get; set; }
        public int? FleetID { get; set; }
        public int? AssetID { get; set; }
        public int RCount { get; set; }
        public string SelectionCriteria { get; set; }
        public string CriteriaType { get; set; }
        /// <summary>
        /// OrderSequences is a non-nullable int, so it reads 0 when not assigned.
        /// </summary>
        public int OrderSequences { get; set; }
        public string AssetName { get; set; }
        public string FleetName { get; set; }
    }
}
