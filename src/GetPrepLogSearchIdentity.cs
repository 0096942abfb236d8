namespace BraveNor.LIMS.DAL.DataAccess
{
    /// <summary>
    /// Holds the filter and paging values for a prep log search; every value may be null, so a
    /// caller can leave any criterion unset.
    /// </summary>
    internal class GetPrepLogSearchIdentity
    {
        /// <summary> 
        /// Constructor
        /// <param name="locationID">a <see cref="int"/></param>. 
        /// <param name="jobID">a <see cref="long"/></param>. 
        /// <param name="millsID">a <see cref="nullable int"/></param>. 
        /// <param name="costCode">a <see cref="string"/></param>. 
        /// <param name="currentPage">a <see cref="nullable int"/></param>. 
        /// <param name="pageSize">a <see cref="nullable int"/></param>. 
        /// <param name="sortBy">a <see cref="string"/></param>. 
        /// </summary> 
        public GetPrepLogSearchIdentity(int? locationID, long? jobID, int? millsID, string costCode, int? currentPage, int? pageSize, string sortBy)
        {
            // The locationID argument is accepted but not stored; only job, mills, cost code,
            // paging and sort values are kept.
            this.jobID = jobID;
            this.millsID = millsID;
            this.CostCode = costCode;
            this.CurrentPage = currentPage;
            this.PageSize = pageSize;
            this.SortBy = sortBy;
        }
        /// <summary> 
        /// Returns jobID
        /// </summary> 
        public long? jobID { get; set; }
        /// <summary> 
        /// Returns millsID
        /// </summary> 
        public int? millsID { get; set; }
        /// <summary> 
        /// Returns currentPage
        /// </summary> 
        public int? CurrentPage { get; set; }
        /// <summary> 
        /// Returns pageSize
        /// </summary> 
        public int? PageSize { get; set; }
        /// <summary> 
        /// Returns costCode
        /// </summary> 
        public string CostCode { get; set; }
        /// <summary> 
        /// Returns sortBy
        /// </summary> 
        public string SortBy { get; set; }
    }
}
