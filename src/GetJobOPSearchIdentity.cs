/*
 * Carries the full set of filter, paging and sort values for one job search as a single object.
 * The search repository method builds it, and the selection factory then copies each property into
 * a stored procedure parameter. The constructor only copies its twenty-five arguments into the
 * matching properties, with no checks or defaults, so a null argument stays null on its property.
 * The properties can still be changed after construction.
 */
namespace BraveNor.LIMS.DAL.DataAccess
{
    using System;
    using Microsoft.Practices.EnterpriseLibrary.Data;
    internal class GetJobOPSearchIdentity
    {
        /// <summary>
        /// Arguments are positional and many share the type Nullable&lt;Int32&gt;. A call that
        /// swaps two of them, for example productID and jobStatusID, still compiles but puts each
        /// value on the other's property. Callers must follow this exact order, which differs from
        /// the order in which the properties are declared below.
        /// </summary>
        public GetJobOPSearchIdentity(
        string jobName,
        Nullable<Int32> clientID,
        Nullable<Int32> lab,
        Nullable<DateTime> receivedDateFrom,
        Nullable<DateTime> receivedDateTo,
        Nullable<Int32> jobTypeID,
        Nullable<Int32> productID,
        Nullable<Int32> jobStatusID,
        Nullable<Int32> gradeID,
        string operationType,
        string jobCoordinator,
        Nullable<bool> overtimeApproved,
        Nullable<bool> overtimeCharged,
        Nullable<Int32> flags,
        Nullable<Int32> currentPage,
        Nullable<Int32> pageSize,
        string sortBy,
        string SourceSystemJobName,
        Nullable<Int64> SourceSystemID,
        string AssetName,
        Nullable<Int32> extraBlankAt,
        Nullable<Int32> flagsOperator,
        string sampleAssetName,
        Nullable<Int32> terminalID,
        string multipleLocationIds
        )
        {
            this.OperationType = operationType;
            this.JobCoordinator = jobCoordinator;
            this.OvertimeApproved = overtimeApproved;
            this.OvertimeCharged = overtimeCharged;
            this.Flags = flags;

            this.JobName = jobName;
            this.ClientID = clientID;
            this.Lab = lab;
            this.ReceivedDateFrom = receivedDateFrom;
            this.ReceivedDateTo = receivedDateTo;
            this.JobTypeID = jobTypeID;
            this.ProductID = productID;
            this.JobStatusID = jobStatusID;
            this.GradeID = gradeID;
            this.CurrentPage = currentPage;
            this.PageSize = pageSize;
            this.SortBy = sortBy;
            // These three parameters have exactly the same names as their properties, so the this
            // qualifier is what makes the left side the property. Without it, each line would
            // assign the parameter to itself and leave the property null.
            this.SourceSystemJobName = SourceSystemJobName;
            this.AssetName = AssetName;
            this.SourceSystemID = SourceSystemID;
            this.ExtraBlankAt = extraBlankAt;
            this.FlagsOperator = flagsOperator;
            this.SampleAssetName = sampleAssetName;
            this.TerminalID = terminalID;
            this.MultipleLocationIds = multipleLocationIds;
        }
        public string OperationType { get; set; }
        public string JobCoordinator { get; set; }
        public Nullable<bool> OvertimeApproved { get; set; }
        public Nullable<bool> OvertimeCharged { get; set; }
        public Nullable<Int32> Flags { get; set; }
        public string JobName { get; set; }
        public Nullable<Int32> ClientID { get; set; }
        public Nullable<Int32> Lab { get; set; }
        public Nullable<DateTime> ReceivedDateFrom { get; set; }
        public Nullable<DateTime> ReceivedDateTo { get; set; }
        public Nullable<Int32> JobTypeID { get; set; }
        public Nullable<Int32> JobStatusID { get; set; }
        public Nullable<Int32> ProductID { get; set; }
        public Nullable<Int32> GradeID { get; set; }
        public Nullable<Int32> TerminalID { get; set; }
        public Nullable<Int32> CurrentPage { get; set; }
        public Nullable<Int32> PageSize { get; set; }
        public string SortBy { get; set; }
        public string SourceSystemJobName { get; set; }
        public Nullable<Int64> SourceSystemID { get; set; }
        public string MultipleLocationIds { get; set; }
        public string AssetName { get; set; }
        public string SampleAssetName { get; set; }
        public Nullable<Int32> ExtraBlankAt { get; set; }
        public Nullable<Int32> FlagsOperator { get; set; }
    }
}
