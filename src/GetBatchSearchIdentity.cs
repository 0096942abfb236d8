/*
 * Carries every filter, paging and sort value of a batch search in one object, so the search
 * selection factory can take it as its single identity argument. The constructor copies its 26
 * arguments straight onto matching auto-properties, with no checks or defaults. Every property
 * stays settable afterwards, and a null in any of them is handed on unchanged.
 */
using System;

namespace BraveNor.LIMS.DAL.DataAccess
{
    internal class GetBatchSearchIdentity
    {
        /// <summary>
        /// Arguments are positional, and several neighbours share a type, such as currentPage and
        /// pageSize or flag and flagOperator. Swapping two of these at a call site still compiles
        /// and quietly changes the search.
        /// </summary>
        public GetBatchSearchIdentity(Nullable<long> batchID, Nullable<int> locationID, String prefix, String name, Nullable<int> statusID, String batchStartDate, String batchFinishDate, Nullable<int> batchSize, String description, Nullable<int> flag, Nullable<int> flagOperator, Nullable<bool> active, Nullable<long> templateBatchID, Nullable<int> currentPage, Nullable<int> pageSize, String sortBy, Nullable<long> sampleID,
            Nullable<int> exPrepLabFlag, Nullable<int> schemeID, String CreatedBy, String JobName, Nullable<int> DepartmentID, String MethodName, Nullable<bool> isPilotBatch, String ClientSampleNo, String runNumber)
        {
            this.BatchID = batchID;
            this.LocationID = locationID;
            this.Prefix = prefix;
            this.Name = name;
            this.StatusID = statusID;
            this.BatchStartDate = batchStartDate;
            this.BatchFinishDate = batchFinishDate;
            this.BatchSize = batchSize;
            this.Description = description;
            this.Flag = flag;
            this.FlagOperator = flagOperator;
            this.Active = active;
            this.TemplateBatchID = templateBatchID;
            this.CurrentPage = currentPage;
            this.PageSize = pageSize;
            this.SortBy = sortBy;
            this.SampleID = sampleID;
            this.ExPrepLabFlag = exPrepLabFlag;
            this.SchemeID = schemeID;
            // This parameter is spelled like the property, CreatedBy, so this. is what makes the
            // left side the property. Without it, the parameter would be assigned to itself and
            // the property would stay null. The same applies to JobName, DepartmentID, MethodName
            // and ClientSampleNo.
            this.CreatedBy = CreatedBy;
            this.JobName = JobName;
            this.DepartmentID = DepartmentID;
            this.MethodName = MethodName;
            this.IsPilotBatch = isPilotBatch;
            this.ClientSampleNo = ClientSampleNo;
            this.RunNumber = runNumber;
        }
        public Nullable<long> BatchID
        {
            get;
            set;
        }
        public Nullable<int> LocationID
        {
            get;
            set;
        }
        public String Prefix
        {
            get;
            set;
        }
        public String Name
        {
            get;
            set;
        }
        public Nullable<int> StatusID
        {
            get;
            set;
        }
        /// <summary>
        /// Start and finish dates are kept as strings and sent to the procedure as string
        /// parameters; neither this class nor the selection factory parses them.
        /// </summary>
        public String BatchStartDate
        {
            get;
            set;
        }
        public String BatchFinishDate
        {
            get;
            set;
        }
        public Nullable<int> BatchSize
        {
            get;
            set;
        }
        public String Description
        {
            get;
            set;
        }
        public Nullable<int> Flag
        {
            get;
            set;
        }
        public Nullable<int> FlagOperator
        {
            get;
            set;
        }
        public Nullable<bool> Active
        {
            get;
            set;
        }
        /// <summary>
        /// IsPilotBatch is declared here among the properties, but it is the 24th constructor
        /// argument, after MethodName.
        /// </summary>
        public Nullable<bool> IsPilotBatch
        {
            get;
            set;
        }
        public Nullable<long> TemplateBatchID
        {
            get;
            set;
        }
        public Nullable<int> CurrentPage
        {
            get;
            set;
        }
        public Nullable<int> PageSize
        {
            get;
            set;
        }
        public String SortBy
        {
            get;
            set;
        }
        public Nullable<long> SampleID
        {
            get;
            set;
        }
        public Nullable<int> ExPrepLabFlag
        {
            get;
            set;
        }
        public Nullable<int> SchemeID
        {
            get;
            set;
        }
        public String CreatedBy
        {
            get;
            set;
        }
        public String JobName
        {
            get;
            set;
        }
        public Nullable<int> DepartmentID
        {
            get;
            set;
        }
        public String MethodName
        {
            get;
            set;
        }
        public String ClientSampleNo
        {
            get;
            set;
        }
        public String RunNumber
        {
            get;
            set;
        }
    }
}
