/*
 * Carries the six GetLegacyQCSampleSearch arguments as one object, so the single-argument
 * selection factory can receive them together.
 */
using System;

namespace BraveNor.LIMS.DAL.DataAccess
{
    internal class GetLegacyQCSampleSearchIdentity
    {
        /// <summary>
        /// Any argument may be null, and the values are stored as given with no defaults or
        /// validation.
        /// </summary>
        public GetLegacyQCSampleSearchIdentity(Int32? clientID, String jobName, String clientSampleNo, Int32? currentPage, Int32? pageSize, string sortBy)
        {
            this.ClientID = clientID;
            this.JobName = jobName;
            this.ClientSampleNo = clientSampleNo;
            this.CurrentPage = currentPage;
            this.PageSize = pageSize;
            this.SortBy = sortBy;
        }

        public Int32? ClientID { get; set; }
        public String JobName { get; set; }
        public String ClientSampleNo { get; set; }
        public Int32? CurrentPage { get; set; }
        public Int32? PageSize { get; set; }
        public String SortBy { get; set; }
    }
}
