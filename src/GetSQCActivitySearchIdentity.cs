using System;

namespace BraveNor.LIMS.DAL.DataAccess
{
    /// <summary>
    /// Represents a unique identity for any query on the GetSQCActivitySearch entity.
    /// </summary>
    internal class GetSQCActivitySearchIdentity
    {
        /// <summary>
        /// Constructs a unique identity for a GetSQCActivitySearch query.
        /// </summary>
        /// <param name="sQCActivityID">The value used to find the instance.</param>
        /// <param name="chartSetID">The value used to find the instance.</param>
        /// <param name="sampleID">The value used to find the instance.</param>
        /// <param name="activityType">The value used to find the instance.</param>
        /// <param name="createdOn">The value used to find the instance.</param>
        /// <param name="flags">The value used to find the instance.</param>
        /// <param name="currentPage">The value used to find the instance.</param>
        /// <param name="pageSize">The value used to find the instance.</param>
        /// <param name="sortBy">The value used to find the instance.</param>
        public GetSQCActivitySearchIdentity(long? sQCActivityID, long? chartSetID, long? sampleID, string activityType, DateTime? createdOn, int? flags, int? currentPage, int? pageSize, string sortBy)
        {
          	// Every value is stored as given; null means "no filter" only if the search procedure
          	// treats it that way.
          	SQCActivityID = sQCActivityID;
            ChartSetID = chartSetID;
            SampleID = sampleID;
            ActivityType = activityType;
            CreatedOn = createdOn;
            Flags = flags;
            // CurrentPage and PageSize are not checked here, so zero, negative or null values
            // reach the procedure unchanged.
            CurrentPage = currentPage;
            PageSize = pageSize;
            // SortBy is passed as a string for the procedure to interpret; nothing here limits its
            // content.
            SortBy = sortBy;
        }

        #region Properties

        /// <summary>
        /// Gets or sets the value used to find the instance.
        /// </summary>
        public long? SQCActivityID
        {
            get;
            set;
        }

        /// <summary>
        /// Gets or sets the value used to find the instance.
        /// </summary>
        public long? ChartSetID
        {
            get;
            set;
        }

        /// <summary>
        /// Gets or sets the value used to find the instance.
        /// </summary>
        public long? SampleID
        {
            get;
            set;
        }

        /// <summary>
        /// Gets or sets the value used to find the instance.
        /// </summary>
        public string ActivityType
        {
            get;
            set;
        }

        /// <summary>
        /// Gets or sets the value used to find the instance.
        /// </summary>
        public DateTime? CreatedOn
        {
            get;
            set;
        }

        /// <summary>
        /// Gets or sets the value used to find the instance.
        /// </summary>
        public int? Flags
        {
            get;
            set;
        }

        /// <summary>
        /// Gets or sets the value used to find the instance.
        /// </summary>
        public int? CurrentPage
        {
            get;
            set;
        }

        /// <summary>
        /// Gets or sets the value used to find the instance.
        /// </summary>
        public int? PageSize
        {
            get;
            set;
        }

        /// <summary>
        /// Gets or sets the value used to find the instance.
        /// </summary>
        public string SortBy
        {
            get;
            set;
        }
        #endregion
    }
}
