/*
 * Carries the search filters, paging and sort order from GetJobVerifuelSealSearch in the
 * repository to the search selection factory. That factory turns each property into one stored
 * procedure parameter of the same name. Every value is nullable, so a caller may leave any filter
 * unset.
 */
namespace BraveNor.LIMS.DAL.DataAccess
{
    internal class GetJobVerifuelSealSearchIdentity
    {
        #region Constructors
        /// <summary>
        /// Arguments are stored as given, with no checks. A zero or negative page size, or any
        /// sortBy text, goes through unchanged.
        /// </summary>
        public GetJobVerifuelSealSearchIdentity(long? jobVerifuelSealID, long? jobID, string sealNumber, string counterSealNumber, string sampleDescription, string witnessedBy, int? flags, int? currentPage, int? pageSize, string sortBy)
        {
            JobVerifuelSealID = jobVerifuelSealID;
            JobID = jobID;
            SealNumber = sealNumber;
            CounterSealNumber = counterSealNumber;
            SampleDescription = sampleDescription;
            WitnessedBy = witnessedBy;
            Flags = flags;
            CurrentPage = currentPage;
            PageSize = pageSize;
            SortBy = sortBy;
        }
        #endregion

        #region Properties
        public long? JobVerifuelSealID { get; set; }
        public long? JobID { get; set; }
        public string SealNumber { get; set; }
        public string CounterSealNumber { get; set; }
        public string SampleDescription { get; set; }
        public string WitnessedBy { get; set; }
        public int? Flags { get; set; }
        public int? CurrentPage { get; set; }
        public int? PageSize { get; set; }
        public string SortBy { get; set; }
        #endregion
    }
}
