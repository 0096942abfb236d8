/*
 * Ties an analysis scheme and instruction to a job and, through the nullable JobWorkflowNodeID, to
 * a job workflow node. It has plain auto-properties with audit fields.
 */
using System;
using System.Collections.Generic;

namespace BraveNor.LIMS.DAL.BusinessEntities
{
    public class JobWorkflowNodeAnalysis
    {
        public int JobWorkflowNodeAnalysisID { get; set; }
        public int WorkflowNodeAnalysisID { get; set; }
        public long JobID { get; set; }
        /// <summary>
        /// This is int? here, while JobWorkflowNode.JobWorkflowNodeID is a plain int, so a row may
        /// carry no node.
        /// </summary>
        public int? JobWorkflowNodeID { get; set; }
        public int? SchemeID { get; set; }
        public string Instruction { get; set; }
        public int? Flags { get; set; }
        public int LocationID { get; set; }
        public string CreatedBy { get; set; }
        public DateTime? CreatedOn { get; set; }
        public string LastUpdatedBy { get; set; }
        public DateTime? LastUpdatedOn { get; set; }
        public int RCount { get; set; }
    }
}
