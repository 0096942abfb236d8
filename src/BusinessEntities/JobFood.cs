/*
 * Holds one JobFood record for a long JobID that combines consignment and packaging details with
 * the job's own type, status, client, date and count fields, as public auto-properties with no
 * logic. The job-level fields here are mostly non-nullable, so any left unset read as 0 or
 * DateTime.MinValue rather than null.
 */
using System;
using System.Collections.Generic;

namespace BraveNor.LIMS.DAL.BusinessEntities
{
    public class JobFood
    {
        public long JobID { get; set; }
        public string Processor { get; set; }
        public string ProcessorDetail { get; set; }
        /// <summary>
        /// TotalContainer and TotalCases are short?, so each is capped at 32,767, or is null.
        /// </summary>
        public short? TotalContainer { get; set; }
        public string PackageDetail { get; set; }
        public string SerialNo { get; set; }
        public string ConsignmentGrade { get; set; }
        public string ConsignmentCode { get; set; }
        public string RegistrationNo { get; set; }
        public short? TotalCases { get; set; }
        public string SealNo { get; set; }
        public string Brand { get; set; }
        public string DestinationCountry { get; set; }
        public int? Flags { get; set; }
        public DateTime? CreatedOn { get; set; }
        public string CreatedBy { get; set; }
        public DateTime? LastUpdatedOn { get; set; }
        public string LastUpdatedBy { get; set; }
        public string JobCoordinator { get; set; }
        public string SaleCoordinator { get; set; }
        public int RCount { get; set; }
        public string JobName { get; set; }
        public int JobTypeID { get; set; }
        /// <summary>
        /// TargetDate, ExpectedDate, DateReceived and DateFinished are non-nullable DateTime, so
        /// "not set" reads as DateTime.MinValue, and the class does not check their order.
        /// </summary>
        public DateTime TargetDate { get; set; }
        public DateTime ExpectedDate { get; set; }
        public int StatusID { get; set; }
        public int ProductID { get; set; }
        public int GradeID { get; set; }
        public int LocationID { get; set; }
        public int ClientID { get; set; }
        public int ClientAddressID { get; set; }
        public string ClientOrderNO { get; set; }
        public string CustomerRef { get; set; }
        public int NumberOfLots { get; set; }
        public int BuyerID { get; set; }
        /// <summary>
        /// DivisionID is short, as in Item, while WorkTypeID is int.
        /// </summary>
        public short DivisionID { get; set; }
        public int WorkTypeID { get; set; }
        public DateTime DateReceived { get; set; }
        public DateTime DateFinished { get; set; }
        public string JobTemplate { get; set; }
        public string JobInvoiceStatus { get; set; }
        /// <summary>
        /// TargetDaysToFinish is a plain int kept apart from TargetDate; nothing works either one
        /// out from the other.
        /// </summary>
        public int TargetDaysToFinish { get; set; }
        public string ActionRequired { get; set; }
    }
}
