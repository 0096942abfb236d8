/*
 * Carries the criteria and paging settings for a HistoricalDataTrial search as one object.
 * GetHistoricalDataTrialSearchSelectionFactory copies it, property by property, into
 * stored-procedure parameters. Every value is nullable and nothing is validated here, so any mix
 * of null and set criteria reaches the command unchanged.
 */
using System;
namespace BraveNor.LIMS.DAL.DataAccess
{
    internal class GetHistoricalDataTrialSearchIdentity
    {
        /// <summary>
        /// The constructor only stores its arguments. Every property also has a public setter, so
        /// criteria can still be changed after construction and before the command is built.
        /// </summary>
        public GetHistoricalDataTrialSearchIdentity(long? historicalDataTrialID, long? historicalDataID, int? jobTypeID, short? noOfTrial, DateTime? firstResultDate, DateTime? lastResultDate, int? totalResult, decimal? minResult, decimal? maxResult, decimal? minOutlier, decimal? maxOutlier, int? totalOutlier, decimal? sTDDev, decimal? mean, int? currentPage, int? pageSize, string sortBy)
        {
            HistoricalDataTrialID = historicalDataTrialID;
            HistoricalDataID = historicalDataID;
            JobTypeID = jobTypeID;
            NoOfTrial = noOfTrial;
            FirstResultDate = firstResultDate;
            LastResultDate = lastResultDate;
            TotalResult = totalResult;
            MinResult = minResult;
            MaxResult = maxResult;
            MinOutlier = minOutlier;
            MaxOutlier = maxOutlier;
            TotalOutlier = totalOutlier;
            STDDev = sTDDev;
            Mean = mean;
            CurrentPage = currentPage;
            PageSize = pageSize;
            SortBy = sortBy;
        }

        /// <summary>
        /// The criteria mirror the entity's fields except Flags, CreatedBy and CreatedOn, which
        /// cannot be searched on through this type.
        /// </summary>
        public long? HistoricalDataTrialID { get; set; }

        public long? HistoricalDataID { get; set; }

        public int? JobTypeID { get; set; }

        public short? NoOfTrial { get; set; }

        public DateTime? FirstResultDate { get; set; }

        public DateTime? LastResultDate { get; set; }

        public int? TotalResult { get; set; }

        public decimal? MinResult { get; set; }

        public decimal? MaxResult { get; set; }

        public decimal? MinOutlier { get; set; }

        public decimal? MaxOutlier { get; set; }

        public int? TotalOutlier { get; set; }

        public decimal? STDDev { get; set; }

        public decimal? Mean { get; set; }

        /// <summary>
        /// CurrentPage, PageSize and SortBy are passed to the procedure alongside the criteria; how
        /// they are applied is decided there.
        /// </summary>
        public int? CurrentPage { get; set; }

        public int? PageSize { get; set; }

        public string SortBy { get; set; }
    }
}
