/*
 * Carries one message record as settable properties with no logic. JobID and NoteID are nullable,
 * so either may be absent.
 */
using System;
using System.Collections.Generic;

namespace BraveNor.LIMS.DAL.BusinessEntities
{
    public class JobWorksheetMessage
    {
        public long JobWorksheetMessageID { get; set; }
        public string DigestCode { get; set; }
        public long? JobID { get; set; }
        public long? NoteID { get; set; }
        public string DigestMessage { get; set; }
        public string CreatedBy { get; set; }
        public DateTime? CreatedOn { get; set; }
    }
}
