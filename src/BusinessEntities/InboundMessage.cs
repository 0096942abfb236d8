/*
 * Holds one inbound message whose body is an XML string, with source and destination systems,
 * type, sequence, priority and processing state.
 */
using System;
using System.Collections.Generic;

namespace BraveNor.LIMS.DAL.BusinessEntities
{
    public class InboundMessage
    {
        public long InboundMessageID { get; set; }
        /// <summary>
        /// Kept as raw text; nothing here parses or validates the XML.
        /// </summary>
        public string MessageXML { get; set; }
        public string SourceSystem { get; set; }
        public string DestinationSystem { get; set; }
        public long? JobID { get; set; }
        public long? KeyID { get; set; }
        public string MessageType { get; set; }
        public int? Flags { get; set; }
        public long? Sequence { get; set; }
        public int? Priority { get; set; }
        /// <summary>
        /// Nullable, so null, false and true are three distinct states, and `IsProcessed == false`
        /// is false when the value is null.
        /// </summary>
        public bool? IsProcessed { get; set; }
        public string ErrorDescription { get; set; }
        public int LocationID { get; set; }
        public bool Active { get; set; }
        public DateTime? CreatedOn { get; set; }
        public string CreatedBy { get; set; }
        public DateTime? LastUpdatedOn { get; set; }
        public string LastUpdatedBy { get; set; }
        public int RCount { get; set; }
    }
}
