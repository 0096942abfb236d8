/*
 * Pairs a spec ID with a location ID; both are nullable, so either side may be missing.
 */
using System;
using System.Collections.Generic;

namespace BraveNor.LIMS.DAL.BusinessEntities
{
    public class SpecToLocation
    {
        public int SpecToLocationID { get; set; }
        public int? SpecID { get; set; }
        public int? LocationID { get; set; }
        public int RCount { get; set; }
    }
}
