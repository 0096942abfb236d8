/*
 * Records one log event against a record, named by BelongTo and RecordID as text, with a message,
 * a level as text and an outcome.
 */
using System;
using System.Collections.Generic;

namespace BraveNor.LIMS.DAL.BusinessEntities
{
    public class TransactionLogEvent
    {
        public long TransactionLogEventID { get; set; }
        public string BelongTo { get; set; }
        public string RecordID { get; set; }
        public string EventMessage { get; set; }
        public string LogLevel { get; set; }
        /// <summary>
        /// Spelled OutCome here but Outcome on SubmissionEmailEvent. It is also nullable here, so
        /// an event can carry no outcome at all.
        /// </summary>
        public bool? OutCome { get; set; }
        public int? Flags { get; set; }
        public DateTime? CreatedOn { get; set; }
        public string CreatedBy { get; set; }
        public DateTime? LastUpdatedOn { get; set; }
        public string LastUpdatedBy { get; set; }
        public int RCount { get; set; }
        public string ActionRequired { get; set; }
    }
}
