using System;
using System.Collections.Generic;
using BraveNor.LIMS.DAL.DataAccess.Generic;

namespace BraveNor.LIMS.DAL.DataAccess {
    /// <summary>
    /// Identity Object for GetNotificationQueueSearch
    /// </summary>
    internal class GetNotificationTempQueueSearchIdentity {

        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="notificationTempQueueID">notificationTempQueueID</param>
        /// <param name="notificationCategoryName">notificationCategoryName</param>
        /// <param name="notificationTriggerName">notificationTriggerName</param>
        /// <param name="belongsTo">belongsTo</param>
        /// <param name="recordID">recordID</param>
        /// <param name="isProcessing">isProcessing</param>
        /// <param name="flags">flags</param>
        /// <param name="currentPage">currentPage</param>
        /// <param name="pageSize">pageSize</param>
        /// <param name="sortBy">sortBy</param>
        public GetNotificationTempQueueSearchIdentity(int? notificationTempQueueID, string notificationCategoryName, string notificationTriggerName, string belongsTo, string recordID, bool? isProcessing, int? flags, int? currentPage, int? pageSize, string sortBy) {
            // Every argument is stored as given; null filters and paging values pass through
            // unchanged to the search command.
            NotificationTempQueueID = notificationTempQueueID;
            NotificationCategoryName = notificationCategoryName;
            NotificationTriggerName = notificationTriggerName;
            BelongsTo = belongsTo;
            RecordID = recordID;
            IsProcessing = isProcessing;
            Flags = flags;
            // CurrentPage, PageSize and SortBy are not record fields; they only shape which rows
            // come back and in what order.
            CurrentPage = currentPage;
            PageSize = pageSize;
            SortBy = sortBy;
        }

        
        #region NotificationTempQueueID
        /// <summary>
        /// Notification Queue iD
        /// </summary>
        public int? NotificationTempQueueID { get; set; }
        #endregion

        #region NotificationCategoryName
        /// <summary>
        /// Notification Category Name
        /// </summary>
        public string NotificationCategoryName { get; set; }
        #endregion

        #region NotificationTriggerName
        /// <summary>
        /// NotificationTriggerName
        /// </summary>
        public string NotificationTriggerName { get; set; }
        #endregion

        #region BelongsTo
        /// <summary>
        /// Belongs To
        /// </summary>
        public string BelongsTo { get; set; }
        #endregion

        #region RecordID
        /// <summary>
        /// RecordID
        /// </summary>
        public string RecordID { get; set; }
        #endregion

        #region IsProcessing
        /// <summary>
        /// IsProcessing
        /// </summary>
        public bool? IsProcessing { get; set; }
        #endregion


        #region Flags
        /// <summary>
        /// Flags
        /// </summary>
        public int? Flags { get; set; }
        #endregion   
        
        #region CurrentPage
        /// <summary>
        /// Current page
        /// </summary>
        public int? CurrentPage { get; set; }
        #endregion
        #region PageSize
        /// <summary>
        /// PageSize
        /// </summary>
        public int? PageSize { get; set; }
        #endregion
        #region SortBy
        /// <summary>
        /// SortBy
        /// </summary>
        public string SortBy { get; set; }
        #endregion
    }
}
