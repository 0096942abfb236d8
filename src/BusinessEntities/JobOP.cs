/*
 * Holds one JobOP record for a long JobID that combines coordinator, overtime, timing and
 * alteration values with the job's type, status, dates and template fields, as public
 * auto-properties with no logic.
 */
using System;
using System.Collections.Generic;

namespace BraveNor.LIMS.DAL.BusinessEntities
{
    public class JobOP
    {
        public long JobID { get; set; }
        public string OperationType { get; set; }
        public string JobCoordinator { get; set; }
        public string CoordinatorEmail { get; set; }
        /// <summary>
        /// OvertimeApproved and OvertimeCharged are bool?, so each has three states, and nothing
        /// requires an approval before a charge.
        /// </summary>
        public bool? OvertimeApproved { get; set; }
        public string OvertimeApprovalBy { get; set; }
        public bool? OvertimeCharged { get; set; }
        public int? Flags { get; set; }
        public DateTime? CreatedOn { get; set; }
        public string CreatedBy { get; set; }
        public DateTime? LastUpdatedOn { get; set; }
        public string LastUpdatedBy { get; set; }
        public string SampleTiming { get; set; }
        /// <summary>
        /// AlterationCounter is short, so adding 1 to 32,767 wraps to -32,768 in an unchecked
        /// context and throws OverflowException in a checked one.
        /// </summary>
        public short AlterationCounter { get; set; }
        public bool IsRoutineJob { get; set; }
        /// <summary>
        /// ExpectedDate2 and ExpectedDate are both non-nullable DateTime, so either can read as
        /// DateTime.MinValue, and neither is derived from the other.
        /// </summary>
        public DateTime ExpectedDate2 { get; set; }
        public int RCount { get; set; }
        public string JobName { get; set; }
        public int JobTypeID { get; set; }
        public DateTime TargetDate { get; set; }
        public DateTime ExpectedDate { get; set; }
        public int StatusID { get; set; }
        public int ProductID { get; set; }
        public int GradeID { get; set; }
        public string SourceSystemJobName { get; set; }
        public string JobDescription { get; set; }
        /// <summary>
        /// ExtraBlankAt is a non-nullable int, so an unset value reads as 0.
        /// </summary>
        public int ExtraBlankAt { get; set; }
        public int WorkTypeID { get; set; }
        public int LocationID { get; set; }
        public string JobTemplate { get; set; }
        public string ActionRequired { get; set; }
    }
}
