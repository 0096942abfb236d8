/*
 * Holds one stage of a workflow, by WorkflowID and Stage number, as plain auto-properties. The
 * stage has a description, ETA and ClientETA values, and separate approval and client approval
 * fields. JobWorkflowNode refers to it through a nullable JobWorkflowStageID.
 */
using System;
using System.Collections.Generic;

namespace BraveNor.LIMS.DAL.BusinessEntities
{
    public class JobWorkflowStage
    {
        public int JobWorkflowStageID { get; set; }
        public int WorkflowStageID { get; set; }
        public int WorkflowID { get; set; }
        public int LocationID { get; set; }
        public int Stage { get; set; }
        public string Description { get; set; }
        /// <summary>
        /// ETA and ClientETA are int? with no unit stated here, and nothing keeps them related.
        /// </summary>
        public int? ETA { get; set; }
        public int? ClientETA { get; set; }
        public int? Flags { get; set; }
        public string ApprovedBy { get; set; }
        public DateTime? ApprovedOn { get; set; }
        public string ClientApprovedBy { get; set; }
        public DateTime? ClientApprovedOn { get; set; }
        public string CreatedBy { get; set; }
        public DateTime? CreatedOn { get; set; }
        public string LastUpdatedBy { get; set; }
        public DateTime? LastUpdatedOn { get; set; }
        public int RCount { get; set; }
    }
}
