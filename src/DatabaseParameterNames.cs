/*
 * Keeps stored procedure parameter names as compile-time constants, so each caller uses one shared
 * spelling rather than its own string literal. Because the values are consts, they are copied into
 * the calling code when it is compiled. The casing of the values is not uniform: JobID,
 * JobStatusHistoryTypeID, LocationID, NewID, OldID, RecordDateTime and UserName start upper case,
 * and the others start lower case.
 */
namespace BraveNor.LIMS.DAL.DataAccess
{
    /// <summary>
    /// Names of the stored procedure parameters used by the NameValueSetDetail and JobStatusHistory factories and JobUpdateTFDEFDFactory.
    /// </summary>
    internal static class DatabaseParameterNames
    {
        /// <summary>
        /// Entries are ordered alphabetically by constant name, not grouped by the procedure that
        /// uses them.
        /// </summary>
        public const string BelongsTo = "belongsTo";
        public const string ClientAddressID = "clientAddressID";
        public const string ClientID = "clientID";
        public const string CurrentPage = "currentPage";
        public const string DateReceived = "dateReceived";
        public const string EstimatedDaysToFinish = "estimatedDaysToFinish";
        public const string JobID = "JobID";
        public const string JobStatusHistoryID = "jobStatusHistoryID";
        public const string JobStatusHistoryTypeID = "JobStatusHistoryTypeID";
        public const string LocationID = "LocationID";
        public const string NameValueSetDetailID = "nameValueSetDetailID";
        public const string NameValueSetDetailName = "nameValueSetDetailName";
        public const string NameValueSetID = "nameValueSetID";
        public const string NewID = "NewID";
        public const string OldID = "OldID";
        public const string PageSize = "pageSize";
        public const string ProductionListPriority = "productionListPriority";
        public const string RecordDateTime = "RecordDateTime";
        public const string RecordID = "recordID";
        public const string Sequance = "sequance";
        public const string SiteID = "siteID";
        public const string SortBy = "sortBy";
        public const string TargetDaysToFinish = "targetDaysToFinish";
        public const string UserName = "UserName";
        public const string Value1 = "value1";
        public const string Value2 = "value2";
        public const string Value3 = "value3";
        public const string Value4 = "value4";
    }
}
