/*
 * Carries the fifteen arguments of ContractSampleRepository.GetContractSampleSearch as one object,
 * because ISelectionFactory accepts a single argument and is typed here on this class. The
 * constructor copies each argument into the property of the same name. Every filter is either a
 * nullable int or a string, so any of them can be left null. The properties are settable, so a
 * value can be changed after construction and before the command is built.
 */
using System;

namespace BraveNor.LIMS.DAL.DataAccess
{
    internal class GetContractSampleSearchIdentity
    {
		/// <summary>
		/// Several neighbouring parameters share the type int? (contractID, productID and
		/// productGradeID, for example), so swapping positions at a call site compiles and silently
		/// exchanges the filters.
		/// </summary>
		public GetContractSampleSearchIdentity(System.Nullable<int> contractSampleID,System.Nullable<int> contractID,System.Nullable<int> productID,System.Nullable<int> productGradeID,string clientSampleNo,string description,System.Nullable<int> samplingPointID,System.Nullable<int> sampleTypeID,string source,string sampleMethod,string accreditation,System.Nullable<int> flags,System.Nullable<int> currentPage ,System.Nullable<int> pageSize,string sortBy)
		{
			ContractSampleID = contractSampleID;
			ContractID = contractID;
			ProductID = productID;
			ProductGradeID = productGradeID;
			ClientSampleNo = clientSampleNo;
			Description = description;
			SamplingPointID = samplingPointID;
			SampleTypeID = sampleTypeID;
			Source = source;
			SampleMethod = sampleMethod;
			Accreditation = accreditation;
			Flags = flags;
			CurrentPage = currentPage;
			PageSize = pageSize;
			SortBy = sortBy;
		}

        public System.Nullable<int> ContractSampleID { get; set; }
        public System.Nullable<int> ContractID { get; set; }
        public System.Nullable<int> ProductID { get; set; }
        public System.Nullable<int> ProductGradeID { get; set; }
        public string ClientSampleNo { get; set; }
        public string Description { get; set; }
        public System.Nullable<int> SamplingPointID { get; set; }
        public System.Nullable<int> SampleTypeID { get; set; }
        public string Source { get; set; }
        public string SampleMethod { get; set; }
        public string Accreditation { get; set; }
        public System.Nullable<int> Flags { get; set; }
        /// <summary>
        /// Paging and sort values travel with the filters and are read by the selection factory
        /// along with them.
        /// </summary>
        public System.Nullable<int> CurrentPage { get; set; }
        public System.Nullable<int> PageSize { get; set; }
        public string SortBy { get; set; }
    }
}
