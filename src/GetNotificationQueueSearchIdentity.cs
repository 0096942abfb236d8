/*
 * Carries the ten search arguments of GetNotificationQueueSearch from the repository to
 * GetNotificationQueueSearchSelectionFactory, which turns each property into one stored procedure
 * parameter.
 */
namespace BraveNor.LIMS.DAL.DataAccess
{
	internal class GetNotificationQueueSearchIdentity
	{
		/// <summary>
		/// Stores every argument unchanged and keeps nulls as nulls. Paging values such as a zero
		/// or negative pageSize are not checked here.
		/// </summary>
		public GetNotificationQueueSearchIdentity(long? notificationQueueID, int? subscriptionID, string belongsTo, string recordID, int? status, bool? isPassed, int? flags, int? currentPage, int? pageSize, string sortBy)
		{
			NotificationQueueID = notificationQueueID;
			SubscriptionID = subscriptionID;
			BelongsTo = belongsTo;
			RecordID = recordID;
			Status = status;
			IsPassed = isPassed;
			Flags = flags;
			CurrentPage = currentPage;
			PageSize = pageSize;
			SortBy = sortBy;
		}

		public long? NotificationQueueID { get; set; } 
		public int? SubscriptionID { get; set; } 
		public string BelongsTo { get; set; } 
		public string RecordID { get; set; } 
		public int? Status { get; set; } 
		public bool? IsPassed { get; set; } 
		public int? Flags { get; set; } 
		public int? CurrentPage { get; set; } 
		public int? PageSize { get; set; } 
		public string SortBy { get; set; }
	}
}
