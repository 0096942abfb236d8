/*
 * Carries the seven search inputs as one object, so the search selection factory can take them
 * through its single domain-object argument. All values are nullable or a string, and the
 * constructor copies them straight into the properties with no checks.
 */
namespace BraveNor.LIMS.DAL.DataAccess
{
	internal class GetJobWorkflowNodeAnalysisSearchIdentity
	{
		public long? JobID
		{
			get;
			set;
		}

		public int? JobWorkflowNodeID
		{
			get;
			set;
		}

		public int? SchemeID
		{
			get;
			set;
		}

		public int? LocationID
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

		public GetJobWorkflowNodeAnalysisSearchIdentity(long? jobID, int? jobWorkflowNodeID, int? schemeID, int? locationID, int? currentPage, int? pageSize, string sortBy)
		{
			JobID = jobID;
			JobWorkflowNodeID = jobWorkflowNodeID;
			SchemeID = schemeID;
			LocationID = locationID;
			CurrentPage = currentPage;
			PageSize = pageSize;
			SortBy = sortBy;
		}
	}
}
