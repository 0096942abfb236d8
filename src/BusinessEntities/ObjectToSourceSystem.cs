/*
 * Maps an int RecordID under a BelongTo string to a long SourceSystemID and a string
 * SourceSystemRecordID, with no logic.
 */
using System;
using System.Collections.Generic;

namespace BraveNor.LIMS.DAL.BusinessEntities
{
    public class ObjectToSourceSystem
    {
        public int ObjectToSourceSystemID { get; set; }
        public string BelongTo { get; set; }
        public int RecordID { get; set; }
        public long SourceSystemID { get; set; }
        public string SourceSystemRecordID { get; set; }
        public int RCount { get; set; }
        public string ActionRequired { get; set; }
    }
}
