/*
 * Holds one JobMMT record for a long JobID that merges box, lot, grade, activation, hold and
 * external-system details with the job's type, status, client, sample and date fields, as public
 * auto-properties with no behaviour. The nullable fields can be left unset, while the job-level
 * non-nullable ones read as 0, false or DateTime.MinValue until assigned.
 */
using System;
using System.Collections.Generic;

namespace BraveNor.LIMS.DAL.BusinessEntities
{
    public class JobMMT
    {
        public long JobID { get; set; }
        public string BoxNo { get; set; }
        public string Team { get; set; }
        public string JobCoordinator { get; set; }
        public string LotNo { get; set; }
        public string GradeOrdered { get; set; }
        public bool? IsMadeUpComposite { get; set; }
        public bool? IsNoMsds { get; set; }
        public string Presentation { get; set; }
        /// <summary>
        /// IsActivated, IsActivatedOn and IsAvtivatedBy are independent; nothing requires the date
        /// and user to be set when IsActivated is true.
        /// </summary>
        public bool? IsActivated { get; set; }
        public DateTime? IsActivatedOn { get; set; }
        public string IsAvtivatedBy { get; set; }
        public int? Flags { get; set; }
        public DateTime? CreatedOn { get; set; }
        public string CreatedBy { get; set; }
        public DateTime? LastUpdatedOn { get; set; }
        public string LastUpdatedBy { get; set; }
        public string EntryBy { get; set; }
        public DateTime? EntryDate { get; set; }
        public string ExternalSourceSystem { get; set; }
        public string ExternalDestinationSystem { get; set; }
        public string HoldReason { get; set; }
        public string WeightRef { get; set; }
        public int RCount { get; set; }
        public string JobName { get; set; }
        public string SourceSystemJobName { get; set; }
        public int JobTypeID { get; set; }
        public DateTime TargetDate { get; set; }
        public DateTime ExpectedDate { get; set; }
        public int StatusID { get; set; }
        /// <summary>
        /// ProductionListPriority is a non-nullable int here, unlike the int? of the same name in
        /// JobLocation, so a missing priority reads as 0.
        /// </summary>
        public int ProductionListPriority { get; set; }
        public int ProductID { get; set; }
        public int GradeID { get; set; }
        public bool IsJobHoldingArea { get; set; }
        public int LocationID { get; set; }
        public int ClientID { get; set; }
        public string ClientName { get; set; }
        public int WorkTypeID { get; set; }
        public short DivisionID { get; set; }
        public DateTime PrepFinishedDate { get; set; }
        /// <summary>
        /// FirstClientSampleNo and LastClientSampleNo are strings, so range checks between them
        /// compare text, not numbers, and NumberOfSamples is not derived from them.
        /// </summary>
        public string FirstClientSampleNo { get; set; }
        public string LastClientSampleNo { get; set; }
        public DateTime DateReceived { get; set; }
        public string JobTemplate { get; set; }
        public DateTime DateFinished { get; set; }
        /// <summary>
        /// JobMessageCount and NumberOfSamples are stored counts; the class does not keep them in
        /// step with any list.
        /// </summary>
        public int JobMessageCount { get; set; }
        public int NumberOfSamples { get; set; }
        public string ActionRequired { get; set; }
    }
}
