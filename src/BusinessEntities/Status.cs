/*
 * Holds one status definition with name, colour string and abbreviation under a status type, as
 * settable properties with no logic; StatusTypeID and LocationID are plain ints and read 0 when
 * unset.
 */
using System;
using System.Collections.Generic;

namespace BraveNor.LIMS.DAL.BusinessEntities
{
    public class Status
    {
        public int StatusID { get; set; }
        public string CreatedBy { get; set; }
        public DateTime? CreatedOn { get; set; }
        public int? Flags { get; set; }
        public string LastUpdatedBy { get; set; }
        public DateTime? LastUpdatedOn { get; set; }
        public int LocationID { get; set; }
        public string StatusName { get; set; }
        public string StatusColor { get; set; }
        public int StatusTypeID { get; set; }
        public string StatusAbbreviation { get; set; }
    }
}
