/*
 * Holds one tracking workflow row for a job, with sequence, process IDs, work centre and scheme,
 * plus the workflow and its details carried as XML text. It has plain auto-properties and does no
 * parsing.
 */
using System;
using System.Collections.Generic;

namespace BraveNor.LIMS.DAL.BusinessEntities
{
    public class JobTrackingWorkflow
    {
        public long JobTrackingWorkflowID { get; set; }
        public int AnalysisLocationID { get; set; }
        public string ConnectingString { get; set; }
        public int? InputFromTrackingProcessID { get; set; }
        public bool IsValid { get; set; }
        public long JobID { get; set; }
        public int ParentTrackingProcessID { get; set; }
        public int Sequence { get; set; }
        public int TrackingProcessID { get; set; }
        public int? WorkCenterID { get; set; }
        public int? SchemeID { get; set; }
        public string BelongsTo { get; set; }
        public string RecordID { get; set; }
        public int? Flags { get; set; }
        public int RCount { get; set; }
        public int CurrentJobTrackingWorkflowDetailID { get; set; }
        /// <summary>
        /// Both XML members are plain strings; nothing here parses or validates their content.
        /// </summary>
        public string XMLJobTrackingWorkflow { get; set; }
        public string XMLJobTrackingWorkflowDetail { get; set; }
        public string ActionRequired { get; set; }
    }
}
