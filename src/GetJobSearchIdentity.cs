/*
 * Holds the full set of criteria for a job search in one object. Its constructor takes every value
 * positionally and copies each into a public auto-property with a matching name. Value-type
 * criteria are nullable, so each can be absent rather than zero, and string criteria may be null.
 * The class does no validation and no querying itself; it only carries values for whatever code
 * reads its properties.
 */
using System;
using Microsoft.Practices.EnterpriseLibrary.Data;
using System.Data.Common;
using System.Data.SqlClient;
using System.Data.Sql;
using BraveNor.LIMS.DAL.BusinessEntities;
using System.Transactions;

namespace BraveNor.LIMS.DAL.DataAccess
{
    /// <summary>
    /// Declared with no access modifier, so it is internal to this assembly. It is not sealed and
    /// implements no interface.
    /// </summary>
    class GetJobSearchIdentity
    {
        /// <summary>
        /// The parameters form one long positional list in which many neighbours share a type, such
        /// as runs of int? and string. Swapping two arguments therefore compiles silently and puts
        /// a value into the wrong criterion, so named arguments at call sites help avoid that. No
        /// argument is checked: nulls, zeros and negative values are all stored unchanged.
        /// </summary>
        public GetJobSearchIdentity
            (
            Nullable<bool> numberInRanges, Nullable<bool> fibrous, Nullable<long> jobID, Nullable<long> parentJobID, Nullable<int> courierID, Nullable<int> departmentsID, Nullable<int> estimatedDaysToFinish, Nullable<int> flags, Nullable<int> flagsOperator, Nullable<int> jobTypeID, Nullable<int> locationID, Nullable<int> samplePrepTypeID, Nullable<int> sampleTypeID, Nullable<int> statusID, string multipleStatusIDs, Nullable<int> targetDaysToFinish, Nullable<int> yardLocationID, Nullable<int> extraBlankAt, Nullable<int> cycleSize, Nullable<int> fixedStandardAt, Nullable<int> randomStandardPerCycle, Nullable<int> fixedDuplicateAt, Nullable<int> randomDuplicatePerCycle, Nullable<int> randomSplitPerCycle, Nullable<int> incrementBetween, Nullable<int> addressID, Nullable<int> addressFlags, Nullable<int> addressFlagsOperator, Nullable<int> clientID, Nullable<int> clientZigNo, Nullable<int> currentPage, Nullable<int> pageSize, string clientOrderNO, string clientName, string jobDescription, string jobPrefix, string jobSuffix, string project, string addressLine1, string addressLine2, string addressLine3, string city, string state, string postalCode, string consignmentNote, DateTime? createdOnStart, DateTime? createdOnEnd, DateTime? dateReceivedStart, DateTime? dateReceivedEnd, DateTime? dateFinishedStart, DateTime? dateFinishedEnd, string sortBy
            , string jobName, string lockedBy, int? jobTypeIDOperator, int? worktypeID, int? coaltypeID, string taskCode
            , Nullable<short> divisionID
            )
        {
            // Assignment order differs from parameter order, but that does not matter because each
            // line sets an independent property. JobID and ParentJobID are 64-bit, the same width
            // as the values GetJobSearchFactory reads with GetInt64.
            this.JobID = jobID;
            this.ParentJobID = parentJobID;
            this.NumberInRanges = numberInRanges;
            this.Fibrous = fibrous;
            this.CourierID = courierID;
            this.DepartmentsID = departmentsID;
            this.EstimatedDaysToFinish = estimatedDaysToFinish;
            this.Flags = flags;
            this.FlagsOperator = flagsOperator;
            this.JobTypeID = jobTypeID;
            this.LocationID = locationID;
            this.SamplePrepTypeID = samplePrepTypeID;
            this.SampleTypeID = sampleTypeID;
            this.StatusID = statusID;
            // MultipleStatusIDs is a string kept alongside the single StatusID. Its format is not
            // interpreted here, so both can be set at once and neither overrides the other within
            // this class.
            this.MultipleStatusIDs = multipleStatusIDs;
            this.TargetDaysToFinish = targetDaysToFinish;
            this.YardLocationID = yardLocationID;
            this.ExtraBlankAt = extraBlankAt;
            this.CycleSize = cycleSize;
            this.FixedStandardAt = fixedStandardAt;
            this.RandomStandardPerCycle = randomStandardPerCycle;
            this.FixedDuplicateAt = fixedDuplicateAt;
            this.RandomDuplicatePerCycle = randomDuplicatePerCycle;
            this.RandomSplitPerCycle = randomSplitPerCycle;
            this.IncrementBetween = incrementBetween;
            this.AddressID = addressID;
            this.AddressFlags = addressFlags;
            this.AddressFlagsOperator = addressFlagsOperator;
            this.ClientID = clientID;
            this.ClientZigNo = clientZigNo;
            // CurrentPage and PageSize are stored exactly as given, including null, zero or
            // negative values.
            this.CurrentPage = currentPage;
            this.PageSize = pageSize;
            this.ClientOrderNO = clientOrderNO;
            this.ClientName = clientName;
            this.JobDescription = jobDescription;
            this.JobPrefix = jobPrefix;
            this.JobSuffix = jobSuffix;
            this.Project = project;
            this.AddressLine1 = addressLine1;
            this.AddressLine2 = addressLine2;
            this.AddressLine3 = addressLine3;
            this.City = city;
            this.State = state;
            this.PostalCode = postalCode;
            this.ConsignmentNote = consignmentNote;
            // Each date criterion is a separate start and end pair of independent nullable values.
            // Either end can be left null, and no start-before-end order is enforced.
            this.CreatedOnStart = createdOnStart;
            this.CreatedOnEnd = createdOnEnd;
            this.DateReceivedStart = dateReceivedStart;
            this.DateReceivedEnd = dateReceivedEnd;
            this.DateFinishedStart = dateFinishedStart;
            this.DateFinishedEnd = dateFinishedEnd;
            this.SortBy = sortBy;
            this.JobName = jobName;
            this.LockedBy = lockedBy;
            // JobTypeIDOperator, like FlagsOperator and AddressFlagsOperator, is an int? stored
            // without interpretation; the meaning of its values is not decided in this class.
            this.JobTypeIDOperator = jobTypeIDOperator;
            // The parameters worktypeID and coaltypeID land in WorktypeID and CoaltypeID, spelled
            // with a lower-case t, unlike the WorkTypeID and CoalTypeID properties on Job.
            this.WorktypeID = worktypeID;
            this.CoaltypeID = coaltypeID;
            this.TaskCode = taskCode;
            this.DivisionID = divisionID;
        }


        /// <summary>
        /// Every property has a public setter, so a caller can build the object once and then
        /// adjust single criteria before use.
        /// </summary>
        public DateTime? CreatedOnStart { get; set; }
        public DateTime? CreatedOnEnd { get; set; }
        public DateTime? DateReceivedStart { get; set; }
        public DateTime? DateReceivedEnd { get; set; }
        public DateTime? DateFinishedStart { get; set; }
        public DateTime? DateFinishedEnd { get; set; }
        public Nullable<bool> NumberInRanges { get; set; }
        public Nullable<bool> Fibrous { get; set; }
        public Nullable<long> JobID { get; set; }
        public Nullable<long> ParentJobID { get; set; }
        public Nullable<int> CourierID { get; set; }
        public Nullable<int> DepartmentsID { get; set; }
        public Nullable<int> EstimatedDaysToFinish { get; set; }
        public Nullable<int> Flags { get; set; }
        public Nullable<int> FlagsOperator { get; set; }
        public Nullable<int> JobTypeID { get; set; }
        public Nullable<int> LocationID { get; set; }
        public Nullable<int> SamplePrepTypeID { get; set; }
        public Nullable<int> SampleTypeID { get; set; }
        public Nullable<int> StatusID { get; set; }
        public Nullable<int> TargetDaysToFinish { get; set; }
        public Nullable<int> YardLocationID { get; set; }
        public Nullable<int> ExtraBlankAt { get; set; }
        public Nullable<int> CycleSize { get; set; }
        public Nullable<int> FixedStandardAt { get; set; }
        public Nullable<int> RandomStandardPerCycle { get; set; }
        public Nullable<int> FixedDuplicateAt { get; set; }
        public Nullable<int> RandomDuplicatePerCycle { get; set; }
        public Nullable<int> RandomSplitPerCycle { get; set; }
        public Nullable<int> IncrementBetween { get; set; }
        public Nullable<int> AddressID { get; set; }
        public Nullable<int> AddressFlags { get; set; }
        public Nullable<int> AddressFlagsOperator { get; set; }
        public Nullable<int> ClientID { get; set; }
        public Nullable<int> ClientZigNo { get; set; }
        public Nullable<int> CurrentPage { get; set; }
        public Nullable<int> PageSize { get; set; }
        public string ClientOrderNO { get; set; }
        public string ClientName { get; set; }
        public string JobDescription { get; set; }
        public string JobPrefix { get; set; }
        public string JobSuffix { get; set; }
        public string Project { get; set; }
        public string AddressLine1 { get; set; }
        public string AddressLine2 { get; set; }
        public string AddressLine3 { get; set; }
        public string City { get; set; }
        public string State { get; set; }
        public string PostalCode { get; set; }
        public string ConsignmentNote { get; set; }
        public string SortBy { get; set; }
        public string JobName { get; set; }
        public string LockedBy { get; set; }

        public Nullable<int> JobTypeIDOperator { get; set; }
        public Nullable<int> WorktypeID { get; set; }
        public Nullable<int> CoaltypeID { get; set; }
        public string TaskCode { get; set; }
        public string MultipleStatusIDs { get; set; }

        /// <summary>
        /// DivisionID is a short, the same width that GetJobSearchFactory reads with GetInt16.
        /// </summary>
        public Nullable<short> DivisionID { get; set; }
    }
}
