/*
 * Carries one job search request as plain values. The constructor copies every argument into the
 * member of the same name, with no checks, defaults or conversion. GetJobMMTSearchSelectionFactory
 * then sends each member to the stored procedure parameter of that name. Paging and sorting are
 * held in public fields and every other criterion in an auto-property. All members stay writable
 * after construction, so a caller can change criteria before the command is built.
 */
namespace BraveNor.LIMS.DAL.DataAccess
{
    using System;

    /// <summary>
    /// The search criteria used to look up job MMT records.
    /// </summary>
    internal class GetJobMMTSearchIdentity
    {
        /// <summary>
        /// The page to return.
        /// </summary>
        public int? CurrentPage;

        /// <summary>
        /// The number of rows per page.
        /// </summary>
        public int? PageSize;

        /// <summary>
        /// The sort expression.
        /// </summary>
        public string SortBy;

        /// <summary>
        /// Initializes a new instance of the <see cref="GetJobMMTSearchIdentity"/> class.
        /// </summary>
        public GetJobMMTSearchIdentity(
            string jobName,
            int? clientID,
            int? lab,
            DateTime? receivedDateFrom,
            DateTime? receivedDateTo,
            int? jobTypeID,
            int? productID,
            int? jobStatusID,
            int? gradeID,
            int? currentPage,
            int? pageSize,
            string sortBy,
            bool? isJobHoldingArea,
            int? schemeID,
            string sourceSystemJobName,
            string multipleStatusIds,
            string multipleGradeIds,
            string multipleProductIds,
            string multipleLocationIds,
            string multipleJobTypeIds,
            string methodCode,
            string multipleSchemeIds,
            string multipleClientIds,
            DateTime? prepFinishedDateFrom,
            DateTime? prepFinishedDateTo,
            string clientSampleNo,
            int? flags,
            int? flagsOperator,
            int? testFlags,
            int? testFlagsOperator,
            string lotRef,
            string lotNo)
        {
            // The parameters are positional, and many neighbours share a type, with long runs of
            // int? and string. Swapping two arguments at a call site still compiles and sends a
            // value to the wrong filter.
            this.JobName = jobName;
            this.ClientID = clientID;
            this.Lab = lab;
            this.ReceivedDateFrom = receivedDateFrom;
            this.ReceivedDateTo = receivedDateTo;
            this.JobTypeID = jobTypeID;
            this.ProductID = productID;
            this.JobStatusID = jobStatusID;
            this.GradeID = gradeID;
            // CurrentPage, PageSize and SortBy are the only members stored as fields rather than
            // properties. The selection factory sends them under the names currentPage, pageSize
            // and sortBy.
            this.CurrentPage = currentPage;
            this.PageSize = pageSize;
            this.SortBy = sortBy;
            this.IsJobHoldingArea = isJobHoldingArea;
            this.SchemeID = schemeID;
            this.SourceSystemJobName = sourceSystemJobName;
            // Each Multiple*Ids value is stored as one string and passed on unparsed. No list is
            // built or checked here, so its format is whatever the procedure reads from it.
            this.MultipleStatusIds = multipleStatusIds;
            this.MultipleGradeIds = multipleGradeIds;
            this.MultipleProductIds = multipleProductIds;
            this.MultipleLocationIds = multipleLocationIds;
            this.MultipleJobTypeIds = multipleJobTypeIds;
            this.MethodCode = methodCode;
            this.MultipleSchemeIds = multipleSchemeIds;
            this.MultipleClientIds = multipleClientIds;
            this.PrepFinishedDateFrom = prepFinishedDateFrom;
            this.PrepFinishedDateTo = prepFinishedDateTo;
            this.ClientSampleNo = clientSampleNo;
            // Flags and TestFlags each have a matching operator value. All four are stored as
            // given, and nothing here links an operator to its flags or limits their range.
            this.Flags = flags;
            this.FlagsOperator = flagsOperator;
            this.TestFlags = testFlags;
            this.TestFlagsOperator = testFlagsOperator;
            this.LotRef = lotRef;
            this.LotNo = lotNo;
        }

        /// <summary>
        /// A null member stays null all the way to the command, because nothing in this class
        /// substitutes a default.
        /// </summary>
        public string JobName { get; set; }

        public string SourceSystemJobName { get; set; }

        public int? ClientID { get; set; }

        public int? Lab { get; set; }

        public DateTime? ReceivedDateFrom { get; set; }

        public DateTime? ReceivedDateTo { get; set; }

        public int? JobTypeID { get; set; }

        public int? JobStatusID { get; set; }

        public int? ProductID { get; set; }

        public int? GradeID { get; set; }

        public bool? IsJobHoldingArea { get; set; }

        public int? SchemeID { get; set; }

        public string MultipleStatusIds { get; set; }

        public string MultipleGradeIds { get; set; }

        public string MultipleProductIds { get; set; }

        public string MultipleLocationIds { get; set; }

        public string MultipleJobTypeIds { get; set; }

        public string MultipleSchemeIds { get; set; }

        public string MultipleClientIds { get; set; }

        public string MethodCode { get; set; }

        public string ClientSampleNo { get; set; }

        public string LotRef { get; set; }

        public string LotNo { get; set; }

        public DateTime? PrepFinishedDateFrom { get; set; }

        public DateTime? PrepFinishedDateTo { get; set; }

        public int? Flags { get; set; }

        public int? FlagsOperator { get; set; }

        public int? TestFlags { get; set; }

        public int? TestFlagsOperator { get; set; }
    }
}
