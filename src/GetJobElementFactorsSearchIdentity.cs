/*
 * Carries the arguments of a job element factors search as one object, which the repository builds
 * and hands to the search selection factory to fill the stored procedure parameters.
 */
namespace BraveNor.LIMS.DAL.DataAccess {
    internal class GetJobElementFactorsSearchIdentity {

        /// <summary>
        /// Constructor for identity object
        /// </summary>
        /// <param name="jobElementFactorsID"></param>
        /// <param name="jobID"></param>
        /// <param name="elementSymbol"></param>
        /// <param name="appliedFactor"></param>
        /// <param name="type"></param>
        /// <param name="flags"></param>
        public GetJobElementFactorsSearchIdentity(
            
            int? jobElementFactorsID,
            long? jobID,
            string elementSymbol,
            decimal? appliedFactor,
            string type,
            int? flags, 
            int? currentPage, 
            int? pageSize, 
            string sortBy) {
            // Each argument is copied to its property unchanged and without checks, so nulls and
            // empty strings pass straight through.
            JobElementFactorsID=jobElementFactorsID;
            JobID=jobID;
            ElementSymbol=elementSymbol;
            AppliedFactor=appliedFactor;
            Type=type;
            Flags=flags;
            CurrentPage = currentPage;
            PageSize = pageSize;
            SortBy = sortBy;
        }
        
        /// <summary>
        /// Every property is a nullable value or a string with a public setter, so a caller can
        /// change an identity after building it.
        /// </summary>
        public int? JobElementFactorsID { get; set; }
        public long? JobID { get; set; }
        public string ElementSymbol { get; set; }
        public decimal? AppliedFactor { get; set; }
        public string Type { get; set; }
        public int? Flags { get; set; }
        public int? CurrentPage { get; set; }
        public int? PageSize { get; set; }
        public string SortBy { get; set; }
    }
}
