/*
 * Holds the criteria for a JobVerifuel search: text filters, nullable ID and date filters, paging,
 * sort order, multi-value ID lists and a flags filter. GetJobVerifuelSearchSelectionFactory copies
 * each property into a parameter of the GetJobVerifuelSearch stored procedure. A null string or
 * empty Nullable means no value was given for that criterion; how that is treated is up to the
 * procedure. The constructor only copies its arguments, and every property stays settable
 * afterwards.
 */
using System;

namespace BraveNor.LIMS.DAL.DataAccess
{
    internal class GetJobVerifuelSearchIdentity
    {
        /// <summary>
        /// The arguments are positional and many share a type. Flags and flagsOperator come before
        /// multipleJobPriorityStatusIds, so a swapped string or int argument compiles but filters
        /// on the wrong criterion.
        /// </summary>
        public GetJobVerifuelSearchIdentity(string jobName, Nullable<Int32> clientID, Nullable<Int32> lab, Nullable<DateTime> bunkerDateFrom, Nullable<DateTime> bunkerDateTo, Nullable<Int32> portID, Nullable<Int32> sampleType, string sealNumber, string supplier, Nullable<Int32> jobStatusID, Nullable<Int32> sampleStatusID, string installationID, string imoNumber, string shipName, string contractName, Nullable<Int32> currentPage, Nullable<Int32> pageSize, string sortBy, string MultipleJobStatusIds, string MultipleWorkTypeIds, string MultipleSampleStatusIds, string multipleLocationIds, Nullable<Int32> flags, Nullable<Int32> flagsOperator, string multipleJobPriorityStatusIds)
        {
            JobName = jobName;
            ClientID = clientID;
            Lab = lab;
            BunkerDateFrom = bunkerDateFrom;
            BunkerDateTo = bunkerDateTo;
            PortID = portID;
            SampleType = sampleType;
            SealNumber = sealNumber;
            Supplier = supplier;
            JobStatusID = jobStatusID;
            SampleStatusID = sampleStatusID;
            InstallationID = installationID;
            IMONumber = imoNumber;
            ShipName = shipName;
            ContractName = contractName;
            CurrentPage = currentPage;
            PageSize = pageSize;
            SortBy = sortBy;
            // "this." is required here because the parameter has the same name as the property.
            // Without it, the parameter would be assigned to itself and the property would stay
            // null.
            this.MultipleJobStatusIds = MultipleJobStatusIds;
            this.MultipleWorkTypeIds = MultipleWorkTypeIds;
            this.MultipleSampleStatusIds = MultipleSampleStatusIds;
            // This parameter starts with a lowercase letter, so no "this." is needed to reach the
            // property.
            MultipleLocationIds = multipleLocationIds;
            Flags = flags;
            FlagsOperator = flagsOperator;
            MultipleJobPriorityStatusIds = multipleJobPriorityStatusIds;

        }

        public string JobName { set; get; }
        public Nullable<Int32> ClientID { set; get; }
        public Nullable<Int32> Lab { set; get; }
        public Nullable<DateTime> BunkerDateFrom { set; get; }
        public Nullable<DateTime> BunkerDateTo { set; get; }
        public Nullable<Int32> PortID { set; get; }
        public Nullable<Int32> SampleType { set; get; }
        public string SealNumber { set; get; }
        public string Supplier { set; get; }
        public Nullable<Int32> JobStatusID { set; get; }
        public Nullable<Int32> SampleStatusID { set; get; }
        public string InstallationID { set; get; }
        public string IMONumber { set; get; }
        public string ShipName { set; get; }
        public string ContractName { set; get; }
        /// <summary>
        /// CurrentPage and PageSize are passed to the procedure as they are; no paging is computed
        /// here.
        /// </summary>
        public Nullable<Int32> CurrentPage { set; get; }
        public Nullable<Int32> PageSize { set; get; }
        public string SortBy { set; get; }
        /// <summary>
        /// The Multiple...Ids properties are single strings that each carry a list of IDs. Their
        /// format is whatever the stored procedure parses.
        /// </summary>
        public string MultipleJobStatusIds { set; get; }
        public string MultipleWorkTypeIds { set; get; }
        public string MultipleSampleStatusIds { set; get; }
        public string MultipleLocationIds { set; get; }
        /// <summary>
        /// Flags and FlagsOperator travel together as plain integers to the procedure.
        /// </summary>
        public Nullable<Int32> Flags { set; get; }
        public Nullable<Int32> FlagsOperator { set; get; }
        public string MultipleJobPriorityStatusIds { set; get; }
    }
}
