using System;

namespace BraveNor.LIMS.DAL.DataAccess
{
    /// <summary>
    /// Identity object for GetClientStorageRegimeSearch
    /// </summary>
    internal class GetClientStorageRegimeSearchIdentity
    {
        /// <summary>
        /// GetClientStorageRegimeSearchIdentity
        /// </summary>
        /// <param name="clientID">ClientID</param>
        /// <param name="sampleTypeID">SampleTypeID</param>
        /// <param name="flags">Flags</param>
        /// <param name="flagsOperator">FlagsOperator</param>
        /// <param name="storageConfigurationName">StorageConfigurationName</param>
        /// <param name="currentPage">CurrentPage</param>
        /// <param name="pageSize">PageSize</param>
        /// <param name="sortBy">SortBy</param>
        /// <param name="locationID">LocationID</param>
        public GetClientStorageRegimeSearchIdentity(int? clientID, int? sampleTypeID, int? flags, int? flagsOperator, string storageConfigurationName, int? currentPage, int? pageSize, string sortBy, int? locationID)
        {
            // This is the same criteria set as the configuration search plus LocationID. Each
            // value is stored unchanged for the selection factory.
            this.ClientID = clientID;
            this.SampleTypeID = sampleTypeID;
            this.Flags = flags;
            this.FlagsOperator = flagsOperator;
            // LocationID is assigned before the name and paging values; order does not matter, as
            // each property is independent.
            this.LocationID = locationID;
            this.StorageConfigurationName = storageConfigurationName;
            this.CurrentPage = currentPage;
            this.PageSize = pageSize;
            this.SortBy = sortBy;
        }

        #region Public Accessors
        /// <summary>
        /// ClientID
        /// </summary>
        public int? ClientID { get; set; }
        /// <summary>
        /// SampleTypeID
        /// </summary>
        public int? SampleTypeID { get; set; }
        /// <summary>
        /// Flags
        /// </summary>
        public int? Flags { get; set; }
        /// <summary>
        /// FlagsOperator
        /// </summary>
        public int? FlagsOperator { get; set; }
        /// <summary>
        /// LocationID
        /// </summary>
        public int? LocationID { get; set; }
        /// <summary>
        /// CurrentPage
        /// </summary>
        public int? CurrentPage { get; set; }
        /// <summary>
        /// PageSize
        /// </summary>
        public int? PageSize { get; set; }
        /// <summary>
        /// StorageConfigurationName
        /// </summary>
        public string StorageConfigurationName { get; set; }
        /// <summary>
        /// SortBy
        /// </summary>
        public string SortBy { get; set; }
        #endregion
    }
}
