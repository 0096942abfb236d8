/*
 * Bundles the filters and paging settings for the lab section search into one object that the
 * search selection factory reads.
 */
using System;

namespace BraveNor.LIMS.DAL.DataAccess
{
    
    internal class GetJobLabSectionSearchIdentity
    {
        /// <summary>
        /// The parameter order puts targetDate third, between labSectionID and currentPage, so
        /// positional callers must follow this order and not the order of the assignments below.
        /// </summary>
        public GetJobLabSectionSearchIdentity(Nullable<long> jobID, Nullable<int> labSectionID, Nullable<System.DateTime> targetDate, Nullable<int> currentPage, Nullable<int> pageSize, string sortBy, Nullable<int> suiteLabSectionID)
        {
            this.JobID = jobID;
            this.LabSectionID = labSectionID;
            this.CurrentPage = currentPage;
            this.PageSize = pageSize;
            this.SortBy = sortBy;
            this.TargetDate = targetDate;
            this.SuiteLabSectionID = suiteLabSectionID;
        }
        
        public Nullable<long> JobID { get; set; }
        
        public Nullable<int> LabSectionID { get; set; }
        
        public Nullable<System.DateTime> TargetDate { get; set; }
        
        public Nullable<int> CurrentPage { get; set; }
        
        public Nullable<int> PageSize { get; set; }
        
        public string SortBy { get; set; }
        
        public Nullable<int> SuiteLabSectionID { get; set; }
    }
}
