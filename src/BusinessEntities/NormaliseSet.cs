/*
 * Holds a normalise set's settings as plain properties. LowLimit, HignLimit and MaxFactor are
 * nullable decimals, so each may be absent.
 */
using System;
using System.Collections.Generic;

namespace BraveNor.LIMS.DAL.BusinessEntities
{
    public class NormaliseSet
    {
        public int NormaliseSetID { get; set; }
        public bool? Active { get; set; }
        public string CreatedBy { get; set; }
        public DateTime? CreatedOn { get; set; }
        public int? Flags { get; set; }
        /// <summary>
        /// Nothing here checks that LowLimit is below HignLimit, so any pair of values is accepted.
        /// </summary>
        public decimal? HignLimit { get; set; }
        public string LastUpdatedBy { get; set; }
        public DateTime? LastUpdatedOn { get; set; }
        public int LocationID { get; set; }
        public decimal? LowLimit { get; set; }
        public decimal? MaxFactor { get; set; }
        public string NormaliseSetName { get; set; }
        public int RCount { get; set; }
    }
}
