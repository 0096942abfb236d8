/*
 * Records one status against a WorkCenterJobTrackingID, with an IsValid switch and a single
 * UpdatedOn and UpdatedBy pair instead of separate created and last-updated fields.
 */
using System;
using System.Collections.Generic;

namespace BraveNor.LIMS.DAL.BusinessEntities
{
    public class WorkCenterJobTrackingDetail
    {
        public long WorkCenterJobTrackingDetailID { get; set; }
        public long WorkCenterJobTrackingID { get; set; }
        public int StatusID { get; set; }
        public bool IsValid { get; set; }
        public int? Flags { get; set; }
        public DateTime? UpdatedOn { get; set; }
        public string UpdatedBy { get; set; }
        public int RCount { get; set; }
        public string ActionRequired { get; set; }
    }
}
