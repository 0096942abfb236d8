/*
 * Ties a DigestCode string to a division and a location. DivisionID is a non-nullable short here,
 * so it reads 0 until set.
 */
using System;
using System.Collections.Generic;

namespace BraveNor.LIMS.DAL.BusinessEntities
{
    public class LocationCapability
    {
        public int LocationCapabilityID { get; set; }
        public short DivisionID { get; set; }
        public int LocationID { get; set; }
        public string DigestCode { get; set; }
        public int? Flags { get; set; }
        public DateTime? CreatedOn { get; set; }
        public string CreatedBy { get; set; }
        public int RCount { get; set; }
        public string ActionRequired { get; set; }
    }
}
