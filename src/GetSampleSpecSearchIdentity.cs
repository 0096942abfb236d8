/*
 * Holds the filter, paging and sort values for the sample-spec search as one object. The search
 * selection factory can then receive them through a single generic argument. Every property is
 * nullable or a string, so any criterion can be left unset.
 */
using System;

namespace BraveNor.LIMS.DAL.DataAccess
{
    internal class GetSampleSpecSearchIdentity
    {
        /// <summary>
        /// The constructor copies its nine arguments straight into the properties with no
        /// validation. A null page number, size or sort is stored as null.
        /// </summary>
        public GetSampleSpecSearchIdentity(System.Nullable<long> sampleSpecID, System.Nullable<long> sampleID, System.Nullable<int> specID, string specVersionNo, string specName, System.Nullable<int> specRuleID, System.Nullable<int> currentPage, System.Nullable<int> pageSize, string sortBy)
        {
            SampleSpecID = sampleSpecID;
            SampleID = sampleID;
            SpecID = specID;
            SpecVersionNo = specVersionNo;
            SpecName = specName;
            SpecRuleID = specRuleID;

            // The paging and sort values sit beside the filters. They are passed to the procedure
            // as parameters, not applied in memory.
            CurrentPage = currentPage;
            PageSize = pageSize;
            SortBy = sortBy;
        }

        /// <summary>
        /// The setters are public, so a caller may change criteria after construction and before
        /// the command is built.
        /// </summary>
        public System.Nullable<long> SampleSpecID { get; set; }
        public System.Nullable<long> SampleID { get; set; }
        public System.Nullable<int> SpecID { get; set; }
        public string SpecVersionNo { get; set; }
        public string SpecName { get; set; }
        public System.Nullable<int> SpecRuleID { get; set; }
        public System.Nullable<int> CurrentPage { get; set; }
        public System.Nullable<int> PageSize { get; set; }
        public string SortBy { get; set; }
    }
}
