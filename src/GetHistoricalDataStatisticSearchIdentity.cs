/*
 * Holds the seven search inputs as one value, so they can travel through the single-identity Find
 * call. GetHistoricalDataStatisticSearchSelectionFactory then reads them back out as stored
 * procedure parameters.
 */
using System;

namespace BraveNor.LIMS.DAL.DataAccess
{
    // Private implementations ---------------------------------------------

    internal class GetHistoricalDataStatisticSearchIdentity
    {
        /// <summary>
        /// Stores the arguments exactly as given, with no validation or defaults; nulls, including
        /// a null page or page size, reach the procedure unchanged.
        /// </summary>
        public GetHistoricalDataStatisticSearchIdentity(long? historicalDataID, string jobName, string sampleName, int? flags, int? currentPage, int? pageSize, string sortBy)
        {
            this.HistoricalDataID = historicalDataID;
            this.JobName = jobName;
            this.SampleName = sampleName;
            this.Flags = flags;
            this.CurrentPage = currentPage;
            this.PageSize = pageSize;
            this.SortBy = sortBy;
        }

        public long? HistoricalDataID
        {
            get;
            set;
        }

        public string JobName
        {
            get;
            set;
        }

        public string SampleName
        {
            get;
            set;
        }

        public int? Flags
        {
            get;
            set;
        }

        public int? CurrentPage
        {
            get;
            set;
        }

        public int? PageSize
        {
            get;
            set;
        }

        public string SortBy
        {
            get;
            set;
        }
    }
}
