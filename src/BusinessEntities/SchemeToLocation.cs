/*
 * Links a scheme to a location through two required int IDs. Its flag property is the singular
 * Flag, unlike the Flags name used on the other types here.
 */
using System;
using System.Collections.Generic;

namespace BraveNor.LIMS.DAL.BusinessEntities
{
    public class SchemeToLocation
    {
        public int SchemeToLocationID { get; set; }
        public int SchemeID { get; set; }
        public int LocationID { get; set; }
        public int? Flag { get; set; }
        public string CreatedBy { get; set; }
        public DateTime? CreatedOn { get; set; }
        public int RCount { get; set; }
    }
}
