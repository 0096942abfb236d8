/*
 * Holds one queued item as plain properties: an Equation string, a nullable int Status, the
 * EvaluatedResult string and a nullable bool IsPassed.
 */
using System;
using System.Collections.Generic;

namespace BraveNor.LIMS.DAL.BusinessEntities
{
    public class NotificationQueue
    {
        public long NotificationQueueID { get; set; }
        public int? SubscriptionID { get; set; }
        public string BelongsTo { get; set; }
        public string RecordID { get; set; }
        public string Equation { get; set; }
        /// <summary>
        /// Status values are not defined here, and an IsPassed of null is distinct from false.
        /// </summary>
        public int? Status { get; set; }
        public bool? IsPassed { get; set; }
        public int? Flags { get; set; }
        public string CreatedBy { get; set; }
        public DateTime? CreatedOn { get; set; }
        public string LastUpdatedBy { get; set; }
        public DateTime? LastUpdatedOn { get; set; }
        public int RCount { get; set; }
        public string EvaluatedResult { get; set; }
        public string ActionRequired { get; set; }
    }
}
