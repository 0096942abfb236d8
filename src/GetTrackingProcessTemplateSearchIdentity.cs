/*
 * Carries the nine search arguments from the repository's GetTrackingProcessTemplateSearch to
 * GetTrackingProcessTemplateSearchSelectionFactory. That factory copies each property into a
 * stored-procedure parameter with a matching camel-cased name.
 */
namespace BraveNor.LIMS.DAL.DataAccess
{
	internal class GetTrackingProcessTemplateSearchIdentity
	{
		/// <summary>
		/// Stores the arguments unchanged and checks none of them, so nulls, or zero and negative
		/// paging values, reach the stored procedure exactly as given.
		/// </summary>
		public GetTrackingProcessTemplateSearchIdentity(int? trackingProcessTemplateAutoID, int? trackingProcessTemplateID, int? trackingProcessID, int? trackingChildProcessID, string trackingProcessTemplateName, int? locationID, int? currentPage, int? pageSize, string sortBy)
		{
			TrackingProcessTemplateAutoID = trackingProcessTemplateAutoID;
			TrackingProcessTemplateID = trackingProcessTemplateID;
			TrackingProcessID = trackingProcessID;
			TrackingChildProcessID = trackingChildProcessID;
			TrackingProcessTemplateName = trackingProcessTemplateName;
			LocationID = locationID;
			CurrentPage = currentPage;
			PageSize = pageSize;
			SortBy = sortBy;
		}

		public int? TrackingProcessTemplateAutoID { get; set; }
		public int? TrackingProcessTemplateID { get; set; }
		public int? TrackingProcessID { get; set; }
		public int? TrackingChildProcessID { get; set; }
		public string TrackingProcessTemplateName { get; set; }
		public int? LocationID { get; set; }
		public int? CurrentPage { get; set; }
		public int? PageSize { get; set; }
		public string SortBy { get; set; }
	}
}
