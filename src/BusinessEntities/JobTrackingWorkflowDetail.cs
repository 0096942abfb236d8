/*
 * Records one status entry for a tracking workflow, tied to it by the long JobTrackingWorkflowID,
 * with who updated it and when.
 */
using System;
using System.Collections.Generic;

namespace BraveNor.LIMS.DAL.BusinessEntities
{
    public class JobTrackingWorkflowDetail
    {
        public long JobTrackingWorkflowDetailID { get; set; }
        public long JobTrackingWorkflowID { get; set; }
        public int StatusID { get; set; }
        public string UpdatedBy { get; set; }
        public DateTime? UpdatedOn { get; set; }
        public bool IsValid { get; set; }
        /// <summary>
        /// This member is named Flag, in the singular, unlike the Flags members elsewhere in these
        /// files.
        /// </summary>
        public int? Flag { get; set; }
        public int RCount { get; set; }
    }
}
