/*
 * Holds one message record as settable properties with no logic: the message body as a string,
 * source and destination identifiers, an optional job link, processing outcome and audit stamps.
 * Nothing here validates or fills any value.
 */
using System;
using System.Collections.Generic;

namespace BraveNor.LIMS.DAL.BusinessEntities
{
    public class SorbyIntegrationService
    {
        public long SorbyIntegrationServiceID { get; set; }
        public string MessageXML { get; set; }
        public long SourceSystemID { get; set; }
        public string DestinationSystem { get; set; }
        /// <summary>
        /// Nullable, so a record can exist without a job; JobID is a long while SourceJobID is free
        /// text.
        /// </summary>
        public long? JobID { get; set; }
        public string SourceJobID { get; set; }
        public string MessageType { get; set; }
        public string Action { get; set; }
        public int? Flags { get; set; }
        /// <summary>
        /// Nullable bool with three states: null, false or true.
        /// </summary>
        public bool? IsProcessed { get; set; }
        public string ErrorDescription { get; set; }
        public int LocationID { get; set; }
        public bool Active { get; set; }
        public DateTime? ReceivedOn { get; set; }
        public string ReceivedBy { get; set; }
        public DateTime? ProcessedOn { get; set; }
        public string ProcessedBy { get; set; }
        public DateTime? CreatedOn { get; set; }
        public string CreatedBy { get; set; }
        public DateTime? LastUpdatedOn { get; set; }
        public string LastUpdatedBy { get; set; }
        public int RCount { get; set; }
        public int? MaxRetry { get; set; }
    }
}
