/*
 * Carries the optional criteria of one food-job search from JobFoodRepository.GetJobFoodSearch to
 * GetJobFoodSearchSelectionFactory, which copies each property into a same-named parameter of the
 * GetJobFoodSearch stored procedure. Every property is either a string or a nullable value type,
 * so any criterion can be left unset as null. The class holds no logic: the constructor fills
 * every property, and the public setters allow changes before the command is built.
 */
using System;

namespace BraveNor.LIMS.DAL.DataAccess
{
    internal class GetJobFoodSearchIdentity
    {
        /// <summary>
        /// Arguments are positional and many share a type (strings, int? and DateTime? pairs), so
        /// swapping two of them in a call still compiles but sends a value to the wrong filter.
        /// JobFoodRepository passes them in exactly this order, which differs from the property
        /// order below.
        /// </summary>
        public GetJobFoodSearchIdentity(long? jobID, string processor, string processorDetail, short? totalContainer, string packageDetail, string serialNo, string consignmentGrade, string consignmentCode, string registrationNo, short? totalCases, string sealNo, string brand, string destinationCountry, int? flags, int? currentPage, int? pageSize, string sortBy, int? lab, string jobName, int? productID, int? jobStatusID, int? jobTypeID, int? gradeID, int? clientID, DateTime? receivedDateFrom, DateTime? receivedDateTo, string sampleID, string productCategory, int? workTypeID, int? flagsOperator, string jobStatusIDs, string invoiceStatusIDs, DateTime? targetDateFrom, DateTime? targetDateTo, string multipleLocationIds)
        {
            JobID = jobID;
            Processor = processor;
            ProcessorDetail = processorDetail;
            TotalContainer = totalContainer;
            PackageDetail = packageDetail;
            SerialNo = serialNo;
            ConsignmentGrade = consignmentGrade;
            ConsignmentCode = consignmentCode;
            RegistrationNo = registrationNo;
            TotalCases = totalCases;
            SealNo = sealNo;
            Brand = brand;
            DestinationCountry = destinationCountry;
            Flags = flags;
            // CurrentPage, PageSize and SortBy are stored as given with no range check, so a null
            // or zero page size reaches the stored procedure unchanged.
            CurrentPage = currentPage;
            PageSize = pageSize;
            SortBy = sortBy;
            Lab = lab;
            JobName = jobName;
            ProductID = productID;
            JobStatusID = jobStatusID;
            JobTypeID = jobTypeID;
            GradeID = gradeID;
            ClientID = clientID;
            // Each date range is kept as two independent bounds, and nothing here checks that From
            // comes before To.
            ReceivedDateFrom = receivedDateFrom;
            ReceivedDateTo = receivedDateTo;
            SampleID = sampleID;
            ProductCategory = productCategory;
            WorkTypeID = workTypeID;
            FlagsOperator = flagsOperator;
            JobStatusIDs = jobStatusIDs;
            InvoiceStatusIDs = invoiceStatusIDs;
            TargetDateFrom = targetDateFrom;
            TargetDateTo = targetDateTo;
            MultipleLocationIds = multipleLocationIds;
        }

        /// <summary>
        /// Property order does not match constructor order, and only the names link them. A new
        /// criterion has to be added to the constructor, to the property list and to the selection
        /// factory.
        /// </summary>
        public long? JobID { get; set; }
        public string Processor { get; set; }
        public string ProcessorDetail { get; set; }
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
        public string MultipleLocationIds { get; set; }
        public string SampleID { get; set; }
        public string ProductCategory { get; set; }
        public string JobName { get; set; }
        public int? ClientID { get; set; }
        public int? Lab { get; set; }
        public DateTime? ReceivedDateFrom { get; set; }
        public DateTime? ReceivedDateTo { get; set; }
        public DateTime? TargetDateFrom { get; set; }
        public DateTime? TargetDateTo { get; set; }
        public int? JobTypeID { get; set; }
        public int? WorkTypeID { get; set; }
        public int? JobStatusID { get; set; }
        public int? ProductID { get; set; }
        public int? GradeID { get; set; }
        public int? CurrentPage { get; set; }
        public int? PageSize { get; set; }
        public string SortBy { get; set; }
        public int? FlagsOperator { get; set; }
        public string JobStatusIDs { get; set; }
        public string InvoiceStatusIDs { get; set; }
    }
}
