/*
 * Links a job template, by JobTemplateID, to a note through the nullable long NoteID, with a
 * digest code and audit fields, as plain auto-properties.
 */
using System;
using System.Collections.Generic;

namespace BraveNor.LIMS.DAL.BusinessEntities
{
    public class JobTemplateWorksheetMessage
    {
        public int JobTemplateWorksheetMessageID { get; set; }
        public string CreatedBy { get; set; }
        public DateTime? CreatedOn { get; set; }
        public string DigestCode { get; set; }
        public int? Flags { get; set; }
        public int JobTemplateID { get; set; }
        public string LastUpdatedBy { get; set; }
        public DateTime? LastUpdatedOn { get; set; }
        public int LocationID { get; set; }
        /// <summary>
        /// This is nullable, so a row can be built with no note attached.
        /// </summary>
        public long? NoteID { get; set; }
        public int RCount { get; set; }
    }
}
