using System;

namespace BraveNor.LIMS.DAL.DataAccess
{
    /// <summary>
    /// Identity object for GetClientStorageConfigurationSearch
    /// </summary>
    internal class GetClientStorageConfigurationSearchIdentity
    {
        /// <summary>
        /// GetClientStorageConfigurationSearchIdentity
        /// </summary>
        /// <param name="clientID">ClientID</param>
        /// <param name="sampleTypeID">SampleTypeID</param>
        /// <param name="flags">Flags</param>
        /// <param name="flagsOperator">FlagsOperator</param>
        /// <param name="storageConfigurationName">StorageConfigurationName</param>
        /// <param name="currentPage">CurrentPage</param>
        /// <param name="pageSize">PageSize</param>
        /// <param name="sortBy">SortBy</param>
        public GetClientStorageConfigurationSearchIdentity(int? clientID, int? sampleTypeID, int? flags, int? flagsOperator, string storageConfigurationName, int? currentPage, int? pageSize, string sortBy)
        {
            // Every criterion is nullable, and the values pass unchanged to the search procedure,
            // where a null is sent as a database null.
            this.ClientID = clientID;
            this.SampleTypeID = sampleTypeID;
            this.Flags = flags;
            this.FlagsOperator = flagsOperator;
            this.StorageConfigurationName = storageConfigurationName;
            // CurrentPage and PageSize are stored as given; no range or zero check happens here.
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
