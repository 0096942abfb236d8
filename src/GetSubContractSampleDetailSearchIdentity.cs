/*
 * Holds the seven search arguments in one object so they can be passed as the single identity
 * value the search selection factory expects. The constructor copies each argument into the
 * settable property of the same name without any checks. Null values therefore pass through
 * unchanged.
 */
namespace BraveNor.LIMS.DAL.DataAccess
{
    using System;

    internal class GetSubContractSampleDetailSearchIdentity
    {
        #region Constructors
        /// <summary>
        /// The arguments come in the same order the repository's search method receives them: four
        /// ID filters first, then page, page size and sort.
        /// </summary>
        public GetSubContractSampleDetailSearchIdentity(
            Nullable<Int64> subContractSampleDetailID,
            Nullable<Int64> subContractID,
            Nullable<Int64> sourceSampleID,
            Nullable<Int64> subContractSampleID,
            Nullable<Int32> currentPage,
            Nullable<Int32> pageSize,
            string sortBy)
        {
            this.SubContractSampleDetailID = subContractSampleDetailID;
            this.SubContractID = subContractID;
            this.SourceSampleID = sourceSampleID;
            this.SubContractSampleID = subContractSampleID;
            this.CurrentPage = currentPage;
            this.PageSize = pageSize;
            this.SortBy = sortBy;
        }
        #endregion
        
        #region Public Properties
        public Nullable<Int64> SubContractSampleDetailID { get; set; }
        public Nullable<Int64> SubContractID { get; set; }
        public Nullable<Int64> SourceSampleID { get; set; }
        public Nullable<Int64> SubContractSampleID { get; set; }
        /// <summary>
        /// CurrentPage and PageSize are nullable and only carried here; no range or default is
        /// enforced before they reach the database.
        /// </summary>
        public Nullable<Int32> CurrentPage { get; set; }
        public Nullable<Int32> PageSize { get; set; }
        public string SortBy { get; set; }
        #endregion
    }
}
